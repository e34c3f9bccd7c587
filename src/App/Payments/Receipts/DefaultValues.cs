using System;

namespace App.Payments.Receipts
{
    // Hidden table: its data is not shipped with the project. Every read says so plainly.
    internal static class DefaultValues
    {
        public static string Get(int index) => throw Missing(index);
        public static string GetString(int index) => throw Missing(index);
        public static string ReadString(int index) => throw Missing(index);
        public static string Resolve(int index) => throw Missing(index);

        private static NotSupportedException Missing(int index) => new NotSupportedException("hidden table DefaultValues is not shipped (index " + index + ")");
    }
}

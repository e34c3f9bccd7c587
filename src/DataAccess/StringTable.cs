using System;

namespace DataAccess
{
    // Hidden table: its data is not shipped with the project. Every read says so plainly.
    internal static class StringTable
    {
        public static string Get(int index) => throw Missing(index);
        public static string GetString(int index) => throw Missing(index);

        private static NotSupportedException Missing(int index) => new NotSupportedException("hidden table StringTable is not shipped (index " + index + ")");
    }
}

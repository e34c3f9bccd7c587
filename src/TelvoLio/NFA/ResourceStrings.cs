using System;

namespace TelvoLio.NFA
{
    // Hidden table: its data is not shipped with the project. Every read says so plainly.
    internal static class ResourceStrings
    {
        public static string Get(int index) => throw Missing(index);
        public static string GetString(int index) => throw Missing(index);

        private static NotSupportedException Missing(int index) => new NotSupportedException("hidden table ResourceStrings is not shipped (index " + index + ")");
    }
}

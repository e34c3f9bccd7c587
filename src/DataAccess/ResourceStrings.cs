using System;

namespace DataAccess
{
    // Hidden table: its data is not shipped with the project. Every read says so plainly.
    internal static class ResourceStrings
    {
        public static string Get(int index) => throw Missing(index);
        public static string GetCurrentString(int index) => throw Missing(index);
        public static string GetErrorProviderSetting(int index) => throw Missing(index);
        public static string GetString(int index) => throw Missing(index);
        public static string GetText(int index) => throw Missing(index);
        public static string c91d0ede15ef4de54857698266b505e02(int index) => throw Missing(index);

        private static NotSupportedException Missing(int index) => new NotSupportedException("hidden table ResourceStrings is not shipped (index " + index + ")");
    }
}

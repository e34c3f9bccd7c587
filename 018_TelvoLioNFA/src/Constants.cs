using System;

namespace TelvoLio.NFA
{
    // Hidden table: its data is not shipped with the project. Every read says so plainly.
    internal static class Constants
    {
        public static int Get(int index) => throw Missing(index);
        public static int GetInt(int index) => throw Missing(index);
        public static int GetInt32(int index) => throw Missing(index);
        public static float GetSingle(int index) => throw Missing(index);
        public static int GetValue(int index) => throw Missing(index);
        public static int Value(int index) => throw Missing(index);

        // Named texts of this table; their values are not shipped either.
        public static string SaveMyAppsDocument => throw new NotSupportedException("text Constants.SaveMyAppsDocument is not shipped");
        public static string MyAppsDirName => throw new NotSupportedException("text Constants.MyAppsDirName is not shipped");

        private static NotSupportedException Missing(int index) => new NotSupportedException("hidden table Constants is not shipped (index " + index + ")");
    }
}

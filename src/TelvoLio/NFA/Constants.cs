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

        // Named texts (no index): the NFA manager's save question and the program's folder in My Documents (the one
        // CreatePDF writes the 4473s to).
        public static string SaveMyAppsDocument => "Save this NFA record and clear the form?";
        public static string MyAppsDirName => "Brightwater TelvoLio";

        private static NotSupportedException Missing(int index) => new NotSupportedException("hidden table Constants is not shipped (index " + index + ")");
    }
}

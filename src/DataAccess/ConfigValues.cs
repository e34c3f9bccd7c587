using System;

namespace DataAccess
{
    // Hidden table: its data is not shipped with the project. Every read says so plainly.
    internal static class ConfigValues
    {
        public static int Get(int index) => throw Missing(index);
        public static bool GetBool(int index) => throw Missing(index);
        public static double GetDouble(int index) => throw Missing(index);
        public static float GetFloat(int index) => throw Missing(index);
        public static int GetInt(int index) => throw Missing(index);
        public static int GetInt32(int index) => throw Missing(index);
        public static float GetSingle(int index) => throw Missing(index);
        public static int GetValue(int index) => throw Missing(index);
        public static int Value(int index) => throw Missing(index);
        public static int c45c703687f6c3720148eeea62706b404(int index) => throw Missing(index);

        private static NotSupportedException Missing(int index) => new NotSupportedException("hidden table ConfigValues is not shipped (index " + index + ")");
    }
}

using System;

namespace DataAccess
{
    // Hidden table: its data is not shipped with the project. Every read says so plainly.
    internal static class NumberTable
    {
        public static int Get(int index) => throw Missing(index);
        public static double GetDouble(int index) => throw Missing(index);
        public static int GetInt(int index) => throw Missing(index);
        public static int GetNumber(int index) => throw Missing(index);
        public static int GetValue(int index) => throw Missing(index);

        private static NotSupportedException Missing(int index) => new NotSupportedException("hidden table NumberTable is not shipped (index " + index + ")");
    }
}

using System;

namespace App.Payments.Receipts
{
    // Hidden table: its data is not shipped with the project. Every read says so plainly.
    internal static class ConstantResolver
    {
        public static double GetDouble(int index) => throw Missing(index);
        public static int GetInt(int index) => throw Missing(index);
        public static int GetInt32(int index) => throw Missing(index);
        public static int GetValue(int index) => throw Missing(index);
        public static double ReadDouble(int index) => throw Missing(index);
        public static int ReadInt32(int index) => throw Missing(index);
        public static float ReadSingle(int index) => throw Missing(index);
        public static int Resolve(int index) => throw Missing(index);
        public static int SettingValue(int index) => throw Missing(index);

        private static NotSupportedException Missing(int index) => new NotSupportedException("hidden table ConstantResolver is not shipped (index " + index + ")");
    }
}

using System;

namespace TelvoLio.Form4473
{
    // Hidden table: its data is not shipped with the project. Every read says so plainly.
    internal static class EmbeddedDataReader
    {
        public static int ReadInt32(int index) => throw Missing(index);
        public static float ReadSingle(int index) => throw Missing(index);

        private static NotSupportedException Missing(int index) => new NotSupportedException("hidden table EmbeddedDataReader is not shipped (index " + index + ")");
    }
}

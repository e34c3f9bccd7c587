using System;

namespace Embedded
{
    // Hidden table: its data is not shipped with the project. Every read says so plainly.
    internal static class EmbeddedData
    {
        public static int ReadInt32(int index) => throw Missing(index);
        public static float ReadSingle(int index) => throw Missing(index);

        private static NotSupportedException Missing(int index) => new NotSupportedException("hidden table EmbeddedData is not shipped (index " + index + ")");
    }
}

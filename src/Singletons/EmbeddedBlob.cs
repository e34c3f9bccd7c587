using System;

namespace Singletons
{
    // Hidden table: its data is not shipped with the project. Every read says so plainly.
    internal static class EmbeddedBlob
    {
        public static int ReadInt32(int index) => throw Missing(index);
        public static double ReadDouble(int index) => throw Missing(index);

        private static NotSupportedException Missing(int index) => new NotSupportedException("hidden table EmbeddedBlob is not shipped (index " + index + ")");
    }
}

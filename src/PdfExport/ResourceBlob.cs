using System;

namespace PdfExport
{
    // Hidden table: its data is not shipped with the project. Every read says so plainly.
    internal static class ResourceBlob
    {
        public static double ReadDouble(int index) => throw Missing(index);
        public static int ReadInt32(int index) => throw Missing(index);

        private static NotSupportedException Missing(int index) => new NotSupportedException("hidden table ResourceBlob is not shipped (index " + index + ")");
    }
}

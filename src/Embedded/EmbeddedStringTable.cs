using System;

namespace Embedded
{
    // Hidden table: its data is not shipped with the project. Every read says so plainly.
    internal static class EmbeddedStringTable
    {
        public static string ReadPackedString(int index) => throw Missing(index);

        private static NotSupportedException Missing(int index) => new NotSupportedException("hidden table EmbeddedStringTable is not shipped (index " + index + ")");
    }
}

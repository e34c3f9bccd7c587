using System;

namespace TelvoLio.Form4473
{
    // Hidden table: its data is not shipped with the project. Every read says so plainly.
    internal static class EmbeddedStringReader
    {
        public static string ReadString(int index) => throw Missing(index);

        private static NotSupportedException Missing(int index) => new NotSupportedException("hidden table EmbeddedStringReader is not shipped (index " + index + ")");
    }
}

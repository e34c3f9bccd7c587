using System;

namespace TelvoLio.NFA.Utilities
{
    // Hidden table: its data is not shipped with the project. Every read says so plainly.
    internal static class Constants
    {
        public static int Get(int index) => throw Missing(index);

        private static NotSupportedException Missing(int index) => new NotSupportedException("hidden table Constants is not shipped (index " + index + ")");
    }
}

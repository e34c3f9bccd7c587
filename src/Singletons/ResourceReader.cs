using System;

namespace Singletons
{
    /// <summary>
    /// The program's table of numbers, read by offset. Its data is not shipped with the project:
    /// every read says so.
    /// </summary>
    internal static class ResourceReader
    {
        private static NotSupportedException Missing(int offset)
        {
            return new NotSupportedException("hidden table ResourceReader is not shipped (index " + offset + ")");
        }

        public static int ReadInt32(int offset) { throw Missing(offset); }

        public static float ReadSingle(int offset) { throw Missing(offset); }

        public static double ReadDouble(int offset) { throw Missing(offset); }
    }
}

using System;

namespace Singletons
{
    /// <summary>
    /// The program's table of numbers, read by offset. Its data is not shipped with the project:
    /// every read says so.
    /// </summary>
    internal static class IntConstants
    {
        private static NotSupportedException Missing(int offset)
        {
            return new NotSupportedException("hidden table IntConstants is not shipped (index " + offset + ")");
        }

        public static int GetFlag(int offset) { throw Missing(offset); }

        public static int GetIndex(int offset) { throw Missing(offset); }

        public static int GetNumber(int offset) { throw Missing(offset); }

        public static int GetValue(int offset) { throw Missing(offset); }

        public static double GetDouble(int offset) { throw Missing(offset); }

        public static float GetFloat(int offset) { throw Missing(offset); }

        public static float GetSingle(int offset) { throw Missing(offset); }
    }
}

using System;

namespace Singletons
{
    /// <summary>
    /// The program's string table, read by offset. Its data is not shipped with the project: every
    /// read says so.
    /// </summary>
    internal static class StringTable
    {
        public static string ReadInternedString(int offset)
        {
            throw new NotSupportedException("hidden table StringTable is not shipped (index " + offset + ")");
        }
    }
}

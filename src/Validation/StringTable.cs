using System;

namespace Validation
{
    /// <summary>
    /// Hidden string table: its data is not shipped with the project, so every read says so.
    /// </summary>
    internal static class StringTable
    {
        public static string ReadString(int index)
        {
            throw new NotSupportedException("hidden table StringTable is not shipped (index " + index + ")");
        }
    }
}

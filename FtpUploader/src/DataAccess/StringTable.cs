using System;

namespace DataAccess
{
    /// <summary>
    /// The uploader's string table, read by index. Its data is not shipped with the project.
    /// </summary>
    internal static class StringTable
    {
        public static string Get(int index)
        {
            throw new NotSupportedException("hidden table StringTable is not shipped (index " + index + ")");
        }

        public static string GetString(int index)
        {
            throw new NotSupportedException("hidden table StringTable is not shipped (index " + index + ")");
        }
    }
}

using System;

namespace TelvoLio.DBUpdate.Classes
{
    /// <summary>
    /// The update classes' string table, read by index. Its data is not shipped with the project.
    /// </summary>
    internal static class StringTable
    {
        public static string Get(int index)
        {
            throw new NotSupportedException("hidden table StringTable is not shipped (index " + index + ")");
        }
    }
}

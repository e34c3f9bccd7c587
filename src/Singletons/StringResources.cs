using System;

namespace Singletons
{
    /// <summary>
    /// The program's string table, read by index. Its data is not shipped with the project: every
    /// read says so.
    /// </summary>
    internal static class StringResources
    {
        public static string GetString(int index)
        {
            throw new NotSupportedException("hidden table StringResources is not shipped (index " + index + ")");
        }
    }
}

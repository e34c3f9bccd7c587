using System;

namespace Singletons
{
    /// <summary>
    /// A table of message texts, read by index. Its data is not shipped with the project.
    /// </summary>
    internal static class Messages
    {
        public static string GetString(int index)
        {
            throw new NotSupportedException("hidden table Messages is not shipped (index " + index + ")");
        }
    }
}

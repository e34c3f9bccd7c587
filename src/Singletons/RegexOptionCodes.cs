using System;

namespace Singletons
{
    /// <summary>
    /// A table of numbers, read by offset. Its data is not shipped with the project.
    /// </summary>
    internal static class RegexOptionCodes
    {
        public static int GetValue(int offset)
        {
            throw new NotSupportedException("hidden table RegexOptionCodes is not shipped (index " + offset + ")");
        }
    }
}

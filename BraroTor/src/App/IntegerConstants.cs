using System;

namespace App
{
    /// <summary>
    /// The service's table of numbers, read by offset. Its data is not shipped with the project.
    /// </summary>
    internal static class IntegerConstants
    {
        public static int GetValue(int offset)
        {
            throw new NotSupportedException("hidden table IntegerConstants is not shipped (index " + offset + ")");
        }

        public static int GetInt(int offset)
        {
            throw new NotSupportedException("hidden table IntegerConstants is not shipped (index " + offset + ")");
        }
    }
}

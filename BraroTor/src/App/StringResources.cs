using System;

namespace App
{
    /// <summary>
    /// The service's string table, read by index. Its data is not shipped with the project.
    /// </summary>
    internal static class StringResources
    {
        public static string GetString(int index)
        {
            throw new NotSupportedException("hidden table StringResources is not shipped (index " + index + ")");
        }
    }
}

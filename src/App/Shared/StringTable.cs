using System;

namespace App.Shared
{
    /// <summary>Hidden string table read by index; its data is not shipped.</summary>
    internal static class StringTable
    {
        public static string GetString(int index)
        {
            throw new NotSupportedException("hidden table StringTable is not shipped (index " + index + ")");
        }
    }
}

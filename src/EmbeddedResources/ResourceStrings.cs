using System;

namespace EmbeddedResources
{
    // Hidden table: its data is not shipped with the project. Every read says so plainly.
    internal static class ResourceStrings
    {
        public static string GetString(int index) => throw Missing(index);

        private static NotSupportedException Missing(int index) => new NotSupportedException("hidden table ResourceStrings is not shipped (index " + index + ")");
    }
}

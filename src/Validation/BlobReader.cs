using System;

namespace Validation
{
    /// <summary>
    /// Hidden number table: its data is not shipped with the project, so every read says so.
    /// </summary>
    internal static class BlobReader
    {
        public static int ReadInt32(int index)
        {
            throw new NotSupportedException("hidden table BlobReader is not shipped (index " + index + ")");
        }
    }
}

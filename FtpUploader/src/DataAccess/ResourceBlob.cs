using System;

namespace DataAccess
{
    /// <summary>
    /// The uploader's table of numbers, read by offset. Its data is not shipped with the project.
    /// </summary>
    internal static class ResourceBlob
    {
        public static int ReadInt32(int offset)
        {
            throw new NotSupportedException("hidden table ResourceBlob is not shipped (index " + offset + ")");
        }

        public static double ReadDouble(int offset)
        {
            throw new NotSupportedException("hidden table ResourceBlob is not shipped (index " + offset + ")");
        }
    }
}

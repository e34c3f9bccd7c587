namespace Singletons
{
    // Helper call: reads a compressed resource stream to its end and returns the inflated bytes (the twin in the manufacturing part names it
    // StreamDecoder.ReadAll); the first argument is a format key whose meaning the callers do not show, and is not used.
    internal static partial class Decompressor
    {
        public static byte[] Decompress(long formatKey, System.IO.Stream stream)
        {
            using (var inflater = new System.IO.Compression.DeflateStream(stream, System.IO.Compression.CompressionMode.Decompress))
            using (var buffer = new System.IO.MemoryStream())
            {
                inflater.CopyTo(buffer);
                return buffer.ToArray();
            }
        }
    }
}

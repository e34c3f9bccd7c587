using System.Security.Cryptography;

namespace QuickBooksConnector
{
    /// <summary>Random bytes from the system's cryptographic generator (keys, IVs, block padding).</summary>
    internal static class CryptoRandom
    {
        private static readonly RandomNumberGenerator generator = RandomNumberGenerator.Create();

        public static byte[] GenerateRandomBytes(int count)
        {
            byte[] bytes = new byte[count];
            lock (generator)
                generator.GetBytes(bytes);
            return bytes;
        }
    }
}

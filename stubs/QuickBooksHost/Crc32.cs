// Stand-in for QuickBooks' Remote Connector (the host behind QuickBooksConnector): the request integrity code (X-AcctSyncMIC).
using System.Text;

namespace QuickBooksHost
{
    /// <summary>CRC-32 (IEEE) of the request's UTF-8 bytes, as a signed int: the same value the provider's Checksum sends.</summary>
    public static class Crc32
    {
        private static readonly uint[] Table = BuildTable();

        private static uint[] BuildTable()
        {
            uint[] table = new uint[256];
            for (uint n = 0; n < 256; n++)
            {
                uint c = n;
                for (int k = 0; k < 8; k++)
                    c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                table[n] = c;
            }
            return table;
        }

        public static int Compute(string text)
        {
            uint crc = 0xFFFFFFFFu;
            foreach (byte b in Encoding.UTF8.GetBytes(text ?? ""))
                crc = Table[(crc ^ b) & 0xFF] ^ (crc >> 8);
            return unchecked((int)(crc ^ 0xFFFFFFFFu));
        }
    }
}

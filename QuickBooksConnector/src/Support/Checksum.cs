using System.Text;

namespace QuickBooksConnector
{
    /// <summary>
    /// The request integrity code (MIC) sent with each Remote Connector request
    /// (X-AcctSyncMIC) and written into exports: the CRC-32 of the request's UTF-8 bytes.
    /// </summary>
    internal static class Checksum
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

        public static int ComputeChecksum(string text)
        {
            uint crc = 0xFFFFFFFFu;
            foreach (byte b in Encoding.UTF8.GetBytes(text ?? ""))
                crc = Table[(crc ^ b) & 0xFF] ^ (crc >> 8);
            return unchecked((int)(crc ^ 0xFFFFFFFFu));
        }

        /// <summary>Refuses (QbErrorException 400) a request whose code does not match.</summary>
        public static void VerifyChecksum(string text, string mic)
        {
            if (mic == null || mic.Trim() != ComputeChecksum(text).ToString())
                throw new QbErrorException(400, "The request failed the integrity check.");
        }
    }
}

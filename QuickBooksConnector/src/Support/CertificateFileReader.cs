using System.IO;

namespace QuickBooksConnector
{
    /// <summary>Reads a server certificate file (SSLAcceptServerCertFile): its length, its bytes, then closes.</summary>
    internal sealed class CertificateFileReader
    {
        private readonly FileStream stream;

        public CertificateFileReader(string path)
        {
            stream = new FileStream(path, FileMode.Open, FileAccess.Read);
        }

        /// <summary>The file's length in bytes.</summary>
        public int sI()
        {
            return (int)stream.Length;
        }

        /// <summary>Reads count bytes into buffer at offset.</summary>
        public int fK(byte[] buffer, int offset, int count)
        {
            int total = 0;
            while (total < count)
            {
                int read = stream.Read(buffer, offset + total, count - total);
                if (read <= 0) break;
                total += read;
            }
            return total;
        }

        /// <summary>Closes the file.</summary>
        public void so()
        {
            stream.Dispose();
        }
    }
}

using System.IO;

namespace QuickBooksConnector
{
    /// <summary>Bytes gathered piece by piece (a record's XML as a parser reports it), read back as UTF-8 text.</summary>
    internal sealed class XmlBuffer
    {
        private readonly MemoryStream bytes = new MemoryStream();

        public void P(byte[] data) { bytes.Write(data, 0, data.Length); }

        public void i(byte[] data) { P(data); }

        public void y(byte value) { bytes.WriteByte(value); }

        /// <summary>The bytes gathered, as text.</summary>
        public string n() { return StringUtil.FromBytes(bytes.ToArray()); }
    }
}

using System.ComponentModel;
using System.Text;

namespace QuickBooksConnector
{
    /// <summary>
    /// The licence object the provider's LicenseProviders hand back: the saved key bytes (NUL-terminated), or none.
    /// It only carries the key; the check itself is LicenseKeyLoader's.
    /// </summary>
    internal sealed class EncodedLicense : License
    {
        private byte[] data;

        public EncodedLicense(byte[] data)
        {
            this.data = data;
        }

        public override string LicenseKey
        {
            get { return data == null ? null : Encoding.Default.GetString(data).TrimEnd('\0'); }
        }

        public override void Dispose()
        {
            data = null;
        }
    }
}

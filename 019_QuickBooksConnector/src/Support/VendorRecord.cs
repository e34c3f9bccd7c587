namespace QuickBooksConnector
{
    /// <summary>The vendor component the vendor operations use: the connector's Vendor record.</summary>
    internal sealed class VendorRecord : ObjectComponent<Vendor>
    {
        public VendorRecord() : base(new Vendor(null, new object()))
        {
        }

        public string pI(string setting) { return Config(setting); }
        public void pp(string connection) { SetConnection(connection); }
        public void pe(string version) { SetQbxmlVersion(version); }
    }
}

namespace QuickBooksConnector
{
    /// <summary>Names of inputs the list and transaction searches read.</summary>
    internal static class Constants
    {
        public const string caaz = "qbxmlversion";
        public const string cari = "starttxndate";
        public const string cbba = "endtxndate";
    }
}

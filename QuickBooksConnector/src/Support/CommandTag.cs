namespace QuickBooksConnector
{
    /// <summary>Names of inputs the transaction searches read.</summary>
    internal static class CommandTag
    {
        public const string STARTTXNDATE = "starttxndate";
        public const string ENDTXNDATE = "endtxndate";
    }
}

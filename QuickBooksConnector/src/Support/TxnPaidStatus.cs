namespace QuickBooksConnector
{
    /// <summary>The paid status a transaction search asks for (the search record's numbers: 0 not given, 1 all, 2 paid, 3 unpaid).</summary>
    internal static class TxnPaidStatus
    {
        public const int NOTSPECIFIED = 0;
        public const int ALL = 1;
        public const int PAID = 2;
        public const int UNPAID = 3;
    }
}

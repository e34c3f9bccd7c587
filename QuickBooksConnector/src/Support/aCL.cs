namespace QuickBooksConnector
{
    /// <summary>The search record's query types the search operations name (see SearchQuery: 5 credit memos, 12 customers, ...).</summary>
    internal static class aCL
    {
        public const int k = 5;
        public const int d = 12;
        public const int aq = 34;
        public const int i = 38;
    }
}

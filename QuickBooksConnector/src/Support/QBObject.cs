namespace QuickBooksConnector
{
    /// <summary>Names of inputs every object operation reads.</summary>
    internal static class QBObject
    {
        public const string VERSION = "qbxmlversion";
    }
}

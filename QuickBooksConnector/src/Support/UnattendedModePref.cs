namespace QuickBooksConnector
{
    /// <summary>Whether the application asks to run while QuickBooks is not open (request processor preference).</summary>
    internal enum UnattendedModePref
    {
        Optional = 0,
        Required = 1
    }
}

namespace QuickBooksConnector
{
    /// <summary>How a company file is opened by the local request processor (BeginSession mode).</summary>
    internal enum SessionMode
    {
        SingleUser = 0,
        MultiUser = 1,
        DoNotCare = 2
    }
}

namespace QuickBooksConnector
{
    /// <summary>Connection options of the authorized request processor's open call.</summary>
    internal enum ConnectionFlags
    {
        LocalLaunch = 1,
        LocalLaunchUI = 2
    }
}

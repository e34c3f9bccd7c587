namespace TelvoLio.Dispositions
{
    // Helper call: whether QuickBooks is connected for the session (Global._QuickBooksConnected); the QuickBooks steps run only then.
    internal static partial class OfflineMode
    {
        public static bool Call() => Global._QuickBooksConnected;
        public static bool Invoke() => Global._QuickBooksConnected;
    }
}

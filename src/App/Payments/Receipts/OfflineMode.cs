namespace App.Payments.Receipts
{
    // Helper call: whether QuickBooks is connected (Global._QuickBooksConnected); the disposition's QuickBooks documents are made only then.
    internal static partial class OfflineMode
    {
        public static bool Invoke() => TelvoLio.Global._QuickBooksConnected;
    }
}

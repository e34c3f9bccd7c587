namespace App.Payments.Receipts
{
    // Helper call: makes sure a user is signed in before a QuickBooks document is made for the disposition.
    internal static partial class SessionGuard
    {
        public static void Invoke(int userId) { if (userId <= 0) throw new System.InvalidOperationException("No user is signed in."); }
    }
}

namespace App.Payments.Receipts
{
    internal static partial class OfflineMode
    {
        public static bool Call() => Invoke();
    }
}

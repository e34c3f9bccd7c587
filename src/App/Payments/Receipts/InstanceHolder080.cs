namespace App.Payments.Receipts
{
    // Helper call: the current local date and time.
    internal static partial class InstanceHolder080
    {
        public static System.DateTime Invoke() => System.DateTime.Now;
    }
}

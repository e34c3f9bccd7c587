namespace App.Payments.Receipts
{
    // Helper call: a date and time as text.
    internal static class TimestampFormatter
    {
        public static string Invoke(ref System.DateTime value) => value.ToString();
    }
}

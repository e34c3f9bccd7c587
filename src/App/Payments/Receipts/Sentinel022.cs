namespace App.Payments.Receipts
{
    // Helper call: reads a date from text (DateTime.TryParse).
    internal static partial class Sentinel022
    {
        public static bool Invoke(string text, ref System.DateTime value) => System.DateTime.TryParse(text, out value);
    }
}

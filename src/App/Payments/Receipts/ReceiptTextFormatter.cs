namespace App.Payments.Receipts
{
    // Helper call: joins four texts (string concatenation).
    internal static partial class ReceiptTextFormatter
    {
        public static string Invoke(string first, string second, string third, string fourth) => string.Concat(first, second, third, fourth);
    }
}

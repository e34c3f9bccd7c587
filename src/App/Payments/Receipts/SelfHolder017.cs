namespace App.Payments.Receipts
{
    // Helper call: a text without its leading and trailing spaces.
    internal static partial class SelfHolder017
    {
        public static string Invoke(string text) => text.Trim();
    }
}

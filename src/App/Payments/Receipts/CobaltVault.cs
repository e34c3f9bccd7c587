namespace App.Payments.Receipts
{
    // Helper call: the text of a date held in a local.
    internal static partial class CobaltVault
    {
        public static string Call(ref System.DateTime value) => value.ToString();
    }
}

namespace App.Payments.Receipts
{
    // Helper call: the buyer's city of a 4473.
    internal static partial class SelfHolder115
    {
        public static string Invoke(TelvoLio.Models.F4473 form) => form.Buyer_City;
    }
}

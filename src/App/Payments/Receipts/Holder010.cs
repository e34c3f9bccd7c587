namespace App.Payments.Receipts
{
    // Helper call: the buyer's full name of a 4473 (the name the disposition is made to).
    internal static partial class Holder010
    {
        public static string Invoke(TelvoLio.Models.F4473 form) => form.Buyer_Name;
    }
}

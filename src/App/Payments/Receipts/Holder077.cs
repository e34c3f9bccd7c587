namespace App.Payments.Receipts
{
    // Helper call: sets the buyer's signature date of a 4473.
    internal static partial class Holder077
    {
        public static void Invoke(TelvoLio.Models.F4473 form, System.DateTime date) => form.Buyer_Signature_Date = date;
    }
}

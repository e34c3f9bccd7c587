namespace App.Payments.Receipts
{
    // Helper call: sets the buyer's ID expiration date of a 4473.
    internal static partial class InstanceHolder1192
    {
        public static void Invoke(TelvoLio.Models.F4473 form, System.DateTime date) => form.Buyer_ID_Expiration_Date = date;
    }
}

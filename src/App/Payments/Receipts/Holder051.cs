namespace App.Payments.Receipts
{
    // Helper call: the buyer's last name of a 4473.
    internal static partial class Holder051
    {
        public static string Invoke(TelvoLio.Models.F4473 form) => form.Buyer_Last_Name;
    }
}

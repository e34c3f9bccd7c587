namespace App.Payments.Receipts
{
    // Helper call: sets the buyer's last name of a 4473.
    internal static partial class Holder045
    {
        public static void Invoke(TelvoLio.Models.F4473 form, string value) => form.Buyer_Last_Name = value;
    }
}

namespace App.Payments.Receipts
{
    // Helper call: sets the buyer's state of a 4473.
    internal static partial class Holder029
    {
        public static void Invoke(TelvoLio.Models.F4473 form, string value) => form.Buyer_State = value;
    }
}

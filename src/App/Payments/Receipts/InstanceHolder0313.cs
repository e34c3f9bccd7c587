namespace App.Payments.Receipts
{
    // Helper call: sets the buyer's birth state of a 4473.
    internal static partial class InstanceHolder0313
    {
        public static void Invoke(TelvoLio.Models.F4473 form, string value) => form.Buyer_Birth_State = value;
    }
}

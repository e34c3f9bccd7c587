namespace App.Payments.Receipts
{
    // Helper call: the buyer's birth state of a 4473.
    internal static partial class InstanceHolder0102
    {
        public static string Invoke(TelvoLio.Models.F4473 form) => form.Buyer_Birth_State;
    }
}

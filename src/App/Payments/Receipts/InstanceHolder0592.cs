namespace App.Payments.Receipts
{
    // Helper call: the buyer's state of a 4473.
    internal static partial class InstanceHolder0592
    {
        public static string Invoke(TelvoLio.Models.F4473 form) => form.Buyer_State;
    }
}

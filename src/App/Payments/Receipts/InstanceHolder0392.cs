namespace App.Payments.Receipts
{
    // Helper call: the buyer's recertification signature of a 4473.
    internal static partial class InstanceHolder0392
    {
        public static byte[] Invoke(TelvoLio.Models.F4473 form) => form.BuyerRecert_Signature;
    }
}

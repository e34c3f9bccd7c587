namespace App.Payments.Receipts
{
    // Helper call: sets the buyer's recertification signature of a 4473.
    internal static partial class InstanceHolder0764
    {
        public static void Invoke(TelvoLio.Models.F4473 form, byte[] signature) => form.BuyerRecert_Signature = signature;
    }
}

namespace App.Payments.Receipts
{
    // Helper call: sets the buyer's initial signature of a 4473.
    internal static partial class InstanceHolder020
    {
        public static void Invoke(TelvoLio.Models.F4473 form, byte[] signature) => form.BuyerInitial_Signature = signature;
    }
}

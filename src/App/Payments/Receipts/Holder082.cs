namespace App.Payments.Receipts
{
    // Helper call: the buyer's initial signature of a 4473.
    internal static partial class Holder082
    {
        public static byte[] Invoke(TelvoLio.Models.F4473 form) => form.BuyerInitial_Signature;
    }
}

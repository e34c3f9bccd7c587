namespace App.Payments.Receipts
{
    // Helper call: sets the dealer's signature of a 4473.
    internal static partial class InstanceHolder0773
    {
        public static void Invoke(TelvoLio.Models.F4473 form, byte[] signature) => form.FFL_Signature = signature;
    }
}

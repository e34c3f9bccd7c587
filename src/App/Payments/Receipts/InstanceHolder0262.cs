namespace App.Payments.Receipts
{
    // Helper call: the buyer's street address of a 4473.
    internal static partial class InstanceHolder0262
    {
        public static string Invoke(TelvoLio.Models.F4473 form) => form.Buyer_Address;
    }
}

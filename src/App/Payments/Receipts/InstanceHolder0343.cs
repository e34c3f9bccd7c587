namespace App.Payments.Receipts
{
    // Helper call: sets the buyer's city of a 4473.
    internal static partial class InstanceHolder0343
    {
        public static void Invoke(TelvoLio.Models.F4473 form, string value) => form.Buyer_City = value;
    }
}

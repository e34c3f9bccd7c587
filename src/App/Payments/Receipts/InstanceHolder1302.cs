namespace App.Payments.Receipts
{
    // Helper call: sets the buyer's street address of a 4473.
    internal static partial class InstanceHolder1302
    {
        public static void Invoke(TelvoLio.Models.F4473 form, string value) => form.Buyer_Address = value;
    }
}

namespace App.Payments.Receipts
{
    // Helper call: sets the purchase date of a 4473.
    internal static partial class InstanceHolder0333
    {
        public static void Invoke(TelvoLio.Models.F4473 form, System.DateTime date) => form.DateOfPurchase = date;
    }
}

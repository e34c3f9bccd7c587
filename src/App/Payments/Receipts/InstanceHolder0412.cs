namespace App.Payments.Receipts
{
    // Helper call: sets the delivery date of a 4473.
    internal static partial class InstanceHolder0412
    {
        public static void Invoke(TelvoLio.Models.F4473 form, System.DateTime date) => form.DeliveryDate = date;
    }
}

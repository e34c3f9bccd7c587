namespace App.Payments.Receipts
{
    // Helper call: the delivery (disposition) date of a 4473.
    internal static partial class Holder035
    {
        public static System.DateTime Invoke(TelvoLio.Models.F4473 form) => form.DeliveryDate;
    }
}

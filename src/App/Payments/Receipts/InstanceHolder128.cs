namespace App.Payments.Receipts
{
    // Helper call: the buyer's middle name of a 4473 (null when the record was not read).
    internal static partial class InstanceHolder128
    {
        public static string Invoke(TelvoLio.Models.F4473 form) => form.Buyer_Middle_Name;
    }
}

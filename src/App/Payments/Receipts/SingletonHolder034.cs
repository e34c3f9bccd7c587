namespace App.Payments.Receipts
{
    // Helper call: sets the buyer's middle name of a 4473.
    internal static partial class SingletonHolder034
    {
        public static void Invoke(TelvoLio.Models.F4473 form, string value) => form.Buyer_Middle_Name = value;
    }
}

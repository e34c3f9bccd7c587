namespace App.Payments.Receipts
{
    // Helper call: sets the buyer's full name of a 4473.
    internal static partial class SingletonHolder078
    {
        public static void Invoke(TelvoLio.Models.F4473 form, string value) => form.Buyer_Name = value;
    }
}

namespace App.Payments.Receipts
{
    // Helper call: the buyer's zip code of a 4473.
    internal static partial class InstanceHolder110
    {
        public static string Invoke(TelvoLio.Models.F4473 form) => form.Buyer_Zip_Code;
    }
}

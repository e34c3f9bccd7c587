namespace App.Payments.Receipts
{
    // Helper call: sets the buyer's zip code of a 4473.
    internal static partial class BirchForge
    {
        public static void Invoke(TelvoLio.Models.F4473 form, string value) => form.Buyer_Zip_Code = value;
    }
}

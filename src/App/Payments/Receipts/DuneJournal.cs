namespace App.Payments.Receipts
{
    // Helper call: the buyer's first name of a 4473.
    internal static partial class DuneJournal
    {
        public static string Invoke(TelvoLio.Models.F4473 form) => form.Buyer_First_Name;
    }
}

namespace App.Payments.Receipts
{
    // Helper call: sets the buyer's birth date of a 4473.
    internal static partial class BirchBeacon
    {
        public static void Invoke(TelvoLio.Models.F4473 form, System.DateTime date) => form.Buyer_Birth_Date = date;
    }
}

namespace App.Payments.Receipts
{
    // Helper call: sets the buyer's ID issue date of a 4473.
    internal static partial class SingletonHolder082
    {
        public static void Invoke(TelvoLio.Models.F4473 form, System.DateTime date) => form.Buyer_ID_Issue_Date = date;
    }
}

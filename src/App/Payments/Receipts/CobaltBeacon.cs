namespace App.Payments.Receipts
{
    // Helper call: sets the birth date of a 4473.
    internal static partial class CobaltBeacon
    {
        public static void Invoke(TelvoLio.Models.F4473 form, System.DateTime date) => form.Birth_Date = date;
    }
}

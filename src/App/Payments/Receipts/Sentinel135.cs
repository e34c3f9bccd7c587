namespace App.Payments.Receipts
{
    // Helper call: sets the date of birth of a 4473 (Date_of_Birth).
    internal static partial class Sentinel135
    {
        public static void Invoke(TelvoLio.Models.F4473 form, System.DateTime date) => form.Date_of_Birth = date;
    }
}

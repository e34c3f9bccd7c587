namespace App.Payments.Receipts
{
    // Helper call: sets the delay date of a 4473.
    internal static partial class Holder128
    {
        public static void Invoke(TelvoLio.Models.F4473 form, System.DateTime date) => form.delay_date = date;
    }
}

namespace App.Payments.Receipts
{
    // Helper call: sets the signed date of a 4473.
    internal static partial class InstanceHolder1344
    {
        public static void Invoke(TelvoLio.Models.F4473 form, System.DateTime date) => form.Signed_Date = date;
    }
}

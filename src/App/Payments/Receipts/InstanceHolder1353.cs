namespace App.Payments.Receipts
{
    // Helper call: sets the ID (driving licence) expiration date of a 4473, the one its disposal passes on.
    internal static partial class InstanceHolder1353
    {
        public static void Invoke(TelvoLio.Models.F4473 form, System.DateTime date) => form.DL_Exp_Date = date;
    }
}

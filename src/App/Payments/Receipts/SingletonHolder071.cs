namespace App.Payments.Receipts
{
    // Helper call: sets the birth date of a 4473 (BirthDate).
    internal static partial class SingletonHolder071
    {
        public static void Invoke(TelvoLio.Models.F4473 form, System.DateTime date) => form.BirthDate = date;
    }
}

namespace App.Payments.Receipts
{
    // Helper call: sets the date of birth of a 4473 (DateOfBirth).
    internal static partial class InstanceHolder145
    {
        public static void Invoke(TelvoLio.Models.F4473 form, System.DateTime date) => form.DateOfBirth = date;
    }
}

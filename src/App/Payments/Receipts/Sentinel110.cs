namespace App.Payments.Receipts
{
    // Helper call: sets the id of a 4473.
    internal static partial class Sentinel110
    {
        public static void Invoke(TelvoLio.Models.F4473 form, int id) => form.ID = id;
    }
}

namespace App.Payments.Receipts
{
    // Helper call: sets the transfer date of a 4473.
    internal static partial class SingletonHolder060
    {
        public static void Invoke(TelvoLio.Models.F4473 form, System.DateTime date) => form.TransferDate = date;
    }
}

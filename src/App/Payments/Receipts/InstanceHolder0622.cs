namespace App.Payments.Receipts
{
    // Helper call: sets the transaction date of a 4473.
    internal static partial class InstanceHolder0622
    {
        public static void Invoke(TelvoLio.Models.F4473 form, System.DateTime date) => form.Trans_Date = date;
    }
}

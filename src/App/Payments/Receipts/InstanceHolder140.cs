namespace App.Payments.Receipts
{
    // Helper call: the id of a 4473.
    internal static partial class InstanceHolder140
    {
        public static int Invoke(TelvoLio.Models.F4473 form) => form.ID;
    }
}

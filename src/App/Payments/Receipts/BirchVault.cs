namespace App.Payments.Receipts
{
    // Helper call: stores a 4473 (DataAccess.SaveF4473).
    internal static partial class BirchVault
    {
        public static void Invoke(TelvoLio.DataAccess data, TelvoLio.Models.F4473 form) => data.SaveF4473(form);
    }
}

namespace App.Payments.Receipts
{
    // Helper call: the 4473 record of an id (DataAccess.GetF4473).
    internal static partial class InstanceHolder126
    {
        public static TelvoLio.Models.F4473 Invoke(TelvoLio.DataAccess data, int id) => data.GetF4473(id);
    }
}

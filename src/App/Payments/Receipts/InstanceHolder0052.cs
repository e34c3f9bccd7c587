namespace App.Payments.Receipts
{
    // Helper call: removes a 4473 and its status row (DataAccess.DeleteF4473).
    internal static partial class InstanceHolder0052
    {
        public static void Invoke(TelvoLio.DataAccess data, int id) => data.DeleteF4473(id);
    }
}

namespace App.Payments.Receipts
{
    // Helper call: stores a status row (DataAccess.SaveStatus).
    internal static partial class InstanceHolder0593
    {
        public static void Invoke(TelvoLio.DataAccess data, TelvoLio.Models.Status_Model status) => data.SaveStatus(status);
    }
}

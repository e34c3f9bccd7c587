namespace App.Payments.Receipts
{
    // Helper call: the status row of a 4473 (DataAccess.GetStatus; a new row for that 4473 when it has none).
    internal static partial class InstanceHolder0664
    {
        public static TelvoLio.Models.Status_Model Invoke(TelvoLio.DataAccess data, int id) => data.GetStatus(id) ?? new TelvoLio.Models.Status_Model { id = id };
    }
}

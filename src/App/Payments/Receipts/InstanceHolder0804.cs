namespace App.Payments.Receipts
{
    // Helper call: sets the id of a status row (the id of its 4473).
    internal static partial class InstanceHolder0804
    {
        public static void Invoke(TelvoLio.Models.Status_Model status, int id) => status.id = id;
    }
}

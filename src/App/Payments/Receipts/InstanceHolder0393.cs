namespace App.Payments.Receipts
{
    // Helper call: sets the first name on a status row.
    internal static partial class InstanceHolder0393
    {
        public static void Invoke(TelvoLio.Models.Status_Model status, string name) => status.firstname = name;
    }
}

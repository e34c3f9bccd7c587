namespace App.Payments.Receipts
{
    // Helper call: sets the status date of a status row (as text).
    internal static partial class InstanceHolder0832
    {
        public static void Invoke(TelvoLio.Models.Status_Model status, string date) => status.status_date = date;
        public static void Invoke(TelvoLio.Models.Status_Model status, System.DateTime date) => status.status_date = date.ToString();
    }
}

namespace App.Payments.Receipts
{
    // Helper call: sets the status time of a status row (as text).
    internal static partial class Sentinel129
    {
        public static void Invoke(TelvoLio.Models.Status_Model status, string time) => status.status_time = time;
        public static void Invoke(TelvoLio.Models.Status_Model status, System.DateTime time) => status.status_time = time.ToString();
    }
}

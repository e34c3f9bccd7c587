namespace App.Payments.Receipts
{
    // Helper call: sets the status code of a status row.
    internal static partial class EmberRelay
    {
        public static void Invoke(TelvoLio.Models.Status_Model status, int code) => status.status = code;
    }
}

namespace App.Payments.Receipts
{
    // Helper call: sets the status text of a status row.
    internal static partial class AmberAnchor
    {
        public static void Invoke(TelvoLio.Models.Status_Model status, string text) => status.status_text = text;
    }
}

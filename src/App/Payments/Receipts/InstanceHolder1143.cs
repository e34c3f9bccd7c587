namespace App.Payments.Receipts
{
    // Helper call: sets the comment of a status row.
    internal static partial class InstanceHolder1143
    {
        public static void Invoke(TelvoLio.Models.Status_Model status, string comment) => status.Comment = comment;
    }
}

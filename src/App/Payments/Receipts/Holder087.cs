namespace App.Payments.Receipts
{
    // Helper call: sets the last name on a status row.
    internal static partial class Holder087
    {
        public static void Invoke(TelvoLio.Models.Status_Model status, string name) => status.lastname = name;
    }
}

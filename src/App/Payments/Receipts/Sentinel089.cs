namespace App.Payments.Receipts
{
    // Helper call: sets the middle name on a status row.
    internal static partial class Sentinel089
    {
        public static void Invoke(TelvoLio.Models.Status_Model status, string name) => status.middlename = name;
    }
}

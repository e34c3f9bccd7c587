namespace App.Payments.Receipts
{
    // Helper call: the state of the store.
    internal static partial class SelfHolder056
    {
        public static string Invoke(TelvoLio.Models.Store_Model store) => store.State;
    }
}

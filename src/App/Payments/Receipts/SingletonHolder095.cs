namespace App.Payments.Receipts
{
    // Helper call: takes a firearm (its TempFirearm row) off the pending disposition (DataAccess.RemoveDispositionStatus).
    internal static partial class SingletonHolder095
    {
        public static bool Invoke(TelvoLio.DataAccess data, int id) => data.RemoveDispositionStatus(id);
    }
}

namespace Singletons
{
    // Helper call: adds the firearm to the inventory (DataAccess.AddAcquisitionItem, as AcquireUC's readable copy); true once written.
    internal static partial class SelfInstanceHolder002
    {
        public static bool Invoke(TelvoLio.DataAccess data, System.Data.DataRow row) { data.AddAcquisitionItem(row); return true; }
    }
}

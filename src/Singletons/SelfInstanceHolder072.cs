namespace Singletons
{
    // Helper call: links the grid's firearm to the acquisition (DataAccess.LinkItemToAcquisition, as AcquireUC's readable copy).
    internal static partial class SelfInstanceHolder072
    {
        public static void Invoke(TelvoLio.DataAccess data, string serialNumber, int acquireId) => data.LinkItemToAcquisition(serialNumber, acquireId);
    }
}

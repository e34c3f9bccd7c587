namespace Singletons
{
    // Helper call: takes the firearm out of the acquisition (DataAccess.RemoveFromAcquisition, as AcquireUC's readable copy).
    internal static partial class SharedHolder23
    {
        public static void Invoke(TelvoLio.DataAccess data, int firearmId, int acquireId) => data.RemoveFromAcquisition(firearmId, acquireId);
    }
}

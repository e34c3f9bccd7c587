namespace Singletons
{
    // Helper call: the acquisition table of the manufacturer's acquisition window.
    internal static partial class AcquisitionMan
    {
        public static System.Data.DataTable GetAcquireTable(TelvoLio.Acquire.AcquireManUC window) => window.AcquireDT;
    }
}

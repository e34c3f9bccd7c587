namespace Singletons
{
    // Helper call: the acquisition table of the manufacturer's acquisition window.
    internal static partial class SelfInstanceHolder064
    {
        public static System.Data.DataTable Call(TelvoLio.Acquire.AcquireManUC window) => window.AcquireDT;
    }
}

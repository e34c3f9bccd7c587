namespace Singletons
{
    // Helper call: sets the acquisition table of the manufacturer's acquisition window.
    internal static partial class DefaultHolder40
    {
        public static void Call(TelvoLio.Acquire.AcquireManUC window, System.Data.DataTable table) => window.AcquireDT = table;
    }
}

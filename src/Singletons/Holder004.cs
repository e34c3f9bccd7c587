namespace Singletons
{
    // Helper call: sets the acquisition table of the acquisition window.
    internal static partial class Holder004
    {
        public static void Get(TelvoLio.Acquire.AcquireUC window, System.Data.DataTable table) => window.AcquireTable = table;
    }
}

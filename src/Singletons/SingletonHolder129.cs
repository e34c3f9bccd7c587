namespace Singletons
{
    // Helper call: the acquisition table of the acquisition window.
    internal static partial class SingletonHolder129
    {
        public static System.Data.DataTable Call(TelvoLio.Acquire.AcquireUC window) => window.AcquireTable;
        public static System.Data.DataTable Get(TelvoLio.Acquire.AcquireUC window) => window.AcquireTable;
    }
}

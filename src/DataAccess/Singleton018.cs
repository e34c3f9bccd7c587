namespace DataAccess
{
    // Helper call: the grey mask laid over a window while it loads.
    internal static class Singleton018
    {
        public static TelvoLio.FMask Invoke(System.Windows.Forms.Form owner) => new TelvoLio.FMask(owner);
    }
}

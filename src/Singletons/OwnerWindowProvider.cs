namespace Singletons
{
    // Helper call: the full-licence choice (Global._FullFFL) the licence box and vendor dialog are given.
    internal static partial class OwnerWindowProvider
    {
        public static bool Get() => TelvoLio.Global._FullFFL;
        public static bool Call() => TelvoLio.Global._FullFFL;
    }
}

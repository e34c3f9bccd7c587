namespace Singletons
{
    // Helper call: the licence type the program runs under (Global._LicenseType).
    internal static partial class DefaultHolder53
    {
        public static string Invoke() => TelvoLio.Global._LicenseType;
    }
}

namespace Singletons
{
    /// <summary>
    /// The licence type of this installation (Global._LicenseType).
    /// </summary>
    internal static partial class InstanceHolder1132
    {
        public static string Call() { return TelvoLio.Global._LicenseType; }
    }
}

namespace Singletons
{
    /// <summary>
    /// The purchase's company.
    /// </summary>
    internal static partial class SelfHolder074
    {
        public static void Call(TelvoLio.License.LicenseInfo license, string value) { license.Company = value; }
    }
}

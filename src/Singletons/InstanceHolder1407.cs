namespace Singletons
{
    /// <summary>
    /// Keeps the purchase (LicenseInfo.Save).
    /// </summary>
    internal static partial class InstanceHolder1407
    {
        public static void Call(TelvoLio.License.LicenseInfo license) { license.Save(); }
    }
}

namespace Singletons
{
    /// <summary>
    /// The purchase's expiry date.
    /// </summary>
    internal static partial class InstanceHolder1356
    {
        public static void Call(TelvoLio.License.LicenseInfo license, string value) { license.ExpirationDate = value; }
    }
}

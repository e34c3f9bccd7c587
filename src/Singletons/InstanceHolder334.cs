namespace Singletons
{
    /// <summary>
    /// The purchase's amount.
    /// </summary>
    internal static partial class InstanceHolder334
    {
        public static void Call(TelvoLio.License.LicenseInfo license, int value) { license.Amount = value; }
    }
}

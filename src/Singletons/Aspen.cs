namespace Singletons
{
    /// <summary>
    /// The purchase's first name.
    /// </summary>
    internal static partial class Aspen
    {
        public static void Call(TelvoLio.License.LicenseInfo license, string value) { license.FirstName = value; }
    }
}

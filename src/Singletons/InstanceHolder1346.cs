namespace Singletons
{
    /// <summary>
    /// The footer picture of the task dialogs (as the licence dialog shows it).
    /// </summary>
    internal static partial class InstanceHolder1346
    {
        public static System.Drawing.Image Invoke() { return TelvoLio.Properties.Resources.LicenseFooter; }
    }
}

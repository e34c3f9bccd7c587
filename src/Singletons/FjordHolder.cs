namespace Singletons
{
    /// <summary>
    /// The QuickBooks product logo.
    /// </summary>
    internal static partial class FjordHolder
    {
        public static System.Drawing.Image Run() { return TelvoLio.Resources.product_quickbooks; }
    }
}

namespace Singletons
{
    /// <summary>
    /// The manufacturing product logo.
    /// </summary>
    internal static partial class SingletonHolder0283
    {
        public static System.Drawing.Image Run() { return TelvoLio.Resources.product_manufacturing; }
    }
}

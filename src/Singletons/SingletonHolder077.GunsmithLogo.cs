namespace Singletons
{
    /// <summary>
    /// The gunsmith product logo.
    /// </summary>
    internal static partial class SingletonHolder077
    {
        public static System.Drawing.Image Run() { return TelvoLio.Resources.product_gunsmith; }
    }
}

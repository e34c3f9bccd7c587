namespace Singletons
{
    /// <summary>
    /// The NFA product logo.
    /// </summary>
    internal static partial class SelfHolder104
    {
        public static System.Drawing.Image Run() { return TelvoLio.Resources.product_nfa; }
    }
}

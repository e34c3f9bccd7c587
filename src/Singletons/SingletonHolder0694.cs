namespace Singletons
{
    /// <summary>
    /// A new lost and stolen window.
    /// </summary>
    internal static partial class SingletonHolder0694
    {
        public static TelvoLio.Core.UI.LostandStolen Invoke() { return new TelvoLio.Core.UI.LostandStolen(); }
    }
}

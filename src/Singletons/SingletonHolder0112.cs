namespace Singletons
{
    /// <summary>
    /// A new welcome window.
    /// </summary>
    internal static partial class SingletonHolder0112
    {
        public static TelvoLio.Core.UI.Welcome Run() { return new TelvoLio.Core.UI.Welcome(); }
    }
}

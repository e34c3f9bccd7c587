namespace Singletons
{
    /// <summary>
    /// The multiple handgun settings dialog.
    /// </summary>
    internal static partial class StaticHolder124
    {
        public static TelvoLio.Core.UI.MultiHandgunDialog Call() { return new TelvoLio.Core.UI.MultiHandgunDialog(); }
    }
}

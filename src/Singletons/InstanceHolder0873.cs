namespace Singletons
{
    /// <summary>
    /// Fills a label printer control's lists.
    /// </summary>
    internal static partial class InstanceHolder0873
    {
        public static void Invoke(TelvoLio.DYMO.ModuleControl control) { control.SetControls(); }
    }
}

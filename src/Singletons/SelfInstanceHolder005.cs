namespace Singletons
{
    // Helper call: sets the window the manufacturer's acquisition control belongs to.
    internal static partial class SelfInstanceHolder005
    {
        public static void Invoke(TelvoLio.Acquire.AcquireManUC control, DevComponents.DotNetBar.OfficeForm parent) => control.MyParent = parent;
    }
}

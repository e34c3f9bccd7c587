// helper call class: its calls in Dashboad/FFLSearch/Mainform.cs, written from the call sites and the readable
// copy of the same steps (MainForm.RefreshResults.cs / MainForm.MapMarkers.cs).
namespace Singletons
{
    internal static partial class Marker114
    {
        public static DevComponents.DotNetBar.SuperGrid.GridPanel Invoke(DevComponents.DotNetBar.SuperGrid.SuperGridControl a0) { return a0.PrimaryGrid; }
    }
}

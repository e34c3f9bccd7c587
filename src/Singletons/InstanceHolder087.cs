// helper call class: its calls in Dashboad/FFLSearch/Mainform.cs, written from the call sites and the readable
// copy of the same steps (MainForm.RefreshResults.cs / MainForm.MapMarkers.cs).
namespace Singletons
{
    internal static partial class InstanceHolder087
    {
        public static int Invoke(System.Data.DataRowCollection a0) { return a0.Count; }
    }
}

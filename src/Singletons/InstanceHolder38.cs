// helper call class: its calls in Dashboad/FFLSearch/Mainform.cs, written from the call sites and the readable
// copy of the same steps (MainForm.RefreshResults.cs / MainForm.MapMarkers.cs).
namespace Singletons
{
    internal static partial class InstanceHolder38
    {
        public static object Invoke(System.Data.DataRow a0, string a1) { return a0[a1]; }
    }
}

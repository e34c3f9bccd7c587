// helper call class: its calls in Dashboad/FFLSearch/Mainform.cs, written from the call sites and the readable
// copy of the same steps (MainForm.RefreshResults.cs / MainForm.MapMarkers.cs).
namespace Singletons
{
    internal static partial class InstanceHolder081
    {
        public static System.Data.DataTable Invoke(TelvoLio.DBConnect a0, string a1, double a2, double a3, int a4) { return a0.SelectFFLs(a1, a2, a3, a4); }
    }
}

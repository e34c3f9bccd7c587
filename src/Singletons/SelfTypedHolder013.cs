// helper call class: its calls in Dashboad/FFLSearch/Mainform.cs, written from the call sites and the readable
// copy of the same steps (MainForm.RefreshResults.cs / MainForm.MapMarkers.cs).
namespace Singletons
{
    internal static partial class SelfTypedHolder013
    {
        public static System.Data.DataTable Invoke(TelvoLio.DBConnect a0, string a1, int a2, int a3, string a4, string a5, string a6, bool a7) { return a0.GetData(a1, a2, a3, a4, a5, a6, a7); }
    }
}

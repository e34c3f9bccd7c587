// helper call class: its calls in Dashboad/FFLSearch/Mainform.cs, written from the call sites and the readable
// copy of the same steps (MainForm.RefreshResults.cs / MainForm.MapMarkers.cs).
namespace Singletons
{
    internal static partial class SingletonHolder0274
    {
        public static System.Data.DataRow Invoke(System.Data.DataRowCollection a0, int a1) { return a0[a1]; }
    }
}

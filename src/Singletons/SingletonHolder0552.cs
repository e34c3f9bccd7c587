// helper call class: its calls in Dashboad/FFLSearch/Mainform.cs, written from the call sites and the readable
// copy of the same steps (MainForm.RefreshResults.cs / MainForm.MapMarkers.cs).
namespace Singletons
{
    internal static partial class SingletonHolder0552
    {
        public static System.Data.DataRowCollection Invoke(System.Data.DataTable a0) { return a0.Rows; }
    }
}

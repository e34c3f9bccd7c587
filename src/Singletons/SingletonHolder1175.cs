// helper call class: its calls in Dashboad/FFLSearch/Mainform.cs, written from the call sites and the readable
// copy of the same steps (MainForm.RefreshResults.cs / MainForm.MapMarkers.cs).
namespace Singletons
{
    internal static partial class SingletonHolder1175
    {
        public static void Invoke(DevComponents.DotNetBar.SuperGrid.GridPanel a0, System.Data.DataTable a1) { a0.DataSource = a1; }
    }
}

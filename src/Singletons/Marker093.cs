// helper call class: its calls in Dashboad/FFLSearch/Mainform.cs, written from the call sites and the readable
// copy of the same steps (MainForm.RefreshResults.cs / MainForm.MapMarkers.cs).
namespace Singletons
{
    internal static partial class Marker093
    {
        public static System.Data.DataTable Call() { return TelvoLio.Dashboad.FFLSearch.DBCommon.GetAppConfig(); }
    }
}

// helper call class: its calls in Dashboad/FFLSearch/Mainform.cs, written from the call sites and the readable
// copy of the same steps (MainForm.RefreshResults.cs / MainForm.MapMarkers.cs).
namespace Singletons
{
    internal static partial class SingletonHolder076
    {
        public static void Invoke(GMap.NET.WindowsForms.GMapControl a0, string a1) { a0.SetPositionByKeywords(a1); }
    }
}

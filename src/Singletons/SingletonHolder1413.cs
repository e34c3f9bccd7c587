// helper call class: its calls in Dashboad/FFLSearch/Mainform.cs, written from the call sites and the readable
// copy of the same steps (MainForm.RefreshResults.cs / MainForm.MapMarkers.cs).
namespace Singletons
{
    internal static partial class SingletonHolder1413
    {
        public static void Invoke(GMap.NET.WindowsForms.GMapControl a0, double a1) { a0.Zoom = a1; }
    }
}

// helper call class: its calls in Dashboad/FFLSearch/Mainform.cs, written from the call sites and the readable
// copy of the same steps (MainForm.RefreshResults.cs / MainForm.MapMarkers.cs).
namespace Singletons
{
    internal static partial class SingletonHolder172
    {
        public static GMap.NET.WindowsForms.Markers.GMarkerGoogle Call(GMap.NET.PointLatLng a0, GMap.NET.WindowsForms.Markers.GMarkerGoogleType a1) { return new GMap.NET.WindowsForms.Markers.GMarkerGoogle(a0, a1); }
    }
}

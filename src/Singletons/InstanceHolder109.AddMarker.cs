// helper call class: its calls in Dashboad/FFLSearch/Mainform.cs, written from the call sites and the readable
// copy of the same steps (MainForm.RefreshResults.cs / MainForm.MapMarkers.cs).
namespace Singletons
{
    internal static partial class InstanceHolder109
    {
        public static void Invoke(System.Collections.ObjectModel.ObservableCollection<GMap.NET.WindowsForms.GMapMarker> a0, GMap.NET.WindowsForms.GMapMarker a1) { a0.Add(a1); }
    }
}

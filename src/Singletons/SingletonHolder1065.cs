// helper call class: its calls in Dashboad/FFLSearch/Mainform.cs, written from the call sites and the readable
// copy of the same steps (MainForm.RefreshResults.cs / MainForm.MapMarkers.cs).
namespace Singletons
{
    internal static partial class SingletonHolder1065
    {
        public static void Invoke(TelvoLio.Alert a0) { a0.Show(); }
    }
}

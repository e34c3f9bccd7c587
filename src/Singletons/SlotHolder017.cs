// helper call class: its calls in Dashboad/FFLSearch/Mainform.cs, written from the call sites and the readable
// copy of the same steps (MainForm.RefreshResults.cs / MainForm.MapMarkers.cs).
namespace Singletons
{
    internal static partial class SlotHolder017
    {
        public static string Invoke(TelvoLio.DBConnect a0, string a1) { return a0.GetLPT3(a1); }
    }
}

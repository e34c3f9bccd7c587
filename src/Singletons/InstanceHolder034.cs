// helper call class: its calls in Dashboad/FFLSearch/Mainform.cs, written from the call sites and the readable
// copy of the same steps (MainForm.RefreshResults.cs / MainForm.MapMarkers.cs).
namespace Singletons
{
    internal static partial class InstanceHolder034
    {
        public static string Call(string[] a0) { return string.Concat(a0); }
        public static string Invoke(string[] a0) { return string.Concat(a0); }
    }
}

// helper call class: its calls in Dashboad/FFLSearch/Mainform.cs, written from the call sites and the readable
// copy of the same steps (MainForm.RefreshResults.cs / MainForm.MapMarkers.cs).
namespace Singletons
{
    internal static partial class SingletonHolder1035
    {
        public static int Invoke(string a0) { return a0.Length; }
        public static int Call(string a0) { return a0.Length; }
    }
}

// helper call class: its calls in Dashboad/FFLSearch/Mainform.cs, written from the call sites and the readable
// copy of the same steps (MainForm.RefreshResults.cs / MainForm.MapMarkers.cs).
namespace Singletons
{
    internal static partial class SingletonHolder1397
    {
        public static void Invoke(DevComponents.DotNetBar.Controls.SlidePanel a0, bool a1) { a0.Visible = a1; }
    }
}

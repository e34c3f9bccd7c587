// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder0062
    {
        public static void Call(DevComponents.DotNetBar.ButtonX a0, System.Drawing.Point a1) { a0.Location = a1; }
        public static void Call(DevComponents.DotNetBar.Controls.TextBoxX a0, System.Drawing.Point a1) { a0.Location = a1; }
        public static void Call(DevComponents.DotNetBar.LabelX a0, System.Drawing.Point a1) { a0.Location = a1; }
        public static void Call(DevComponents.DotNetBar.PanelEx a0, System.Drawing.Point a1) { a0.Location = a1; }
        public static void Call(System.Windows.Forms.TableLayoutPanel a0, System.Drawing.Point a1) { a0.Location = a1; }
        public static void Call(System.Windows.Forms.WebBrowser a0, System.Drawing.Point a1) { a0.Location = a1; }
    }
}

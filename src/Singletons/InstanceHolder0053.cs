// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder0053
    {
        public static void Call(DevComponents.DotNetBar.ButtonX a0, int a1) { a0.TabIndex = a1; }
        public static void Call(DevComponents.DotNetBar.Controls.TextBoxX a0, int a1) { a0.TabIndex = a1; }
        public static void Call(DevComponents.DotNetBar.LabelX a0, int a1) { a0.TabIndex = a1; }
        public static void Call(DevComponents.DotNetBar.PanelEx a0, int a1) { a0.TabIndex = a1; }
        public static void Call(System.Windows.Forms.TableLayoutPanel a0, int a1) { a0.TabIndex = a1; }
        public static void Call(System.Windows.Forms.WebBrowser a0, int a1) { a0.TabIndex = a1; }
    }
}

// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder1396
    {
        public static void Call(DevComponents.DotNetBar.ButtonX a0, string a1) { a0.Name = a1; }
        public static void Call(DevComponents.DotNetBar.Controls.TextBoxX a0, string a1) { a0.Name = a1; }
        public static void Call(DevComponents.DotNetBar.LabelX a0, string a1) { a0.Name = a1; }
        public static void Call(DevComponents.DotNetBar.PanelEx a0, string a1) { a0.Name = a1; }
        public static void Call(System.Windows.Forms.TableLayoutPanel a0, string a1) { a0.Name = a1; }
        public static void Call(System.Windows.Forms.WebBrowser a0, string a1) { a0.Name = a1; }
    }
}

// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder032
    {
        public static void Apply(DevComponents.DotNetBar.Controls.GroupPanel a0, bool a1) { a0.Visible = a1; }
        public static void Invoke(DevComponents.DotNetBar.PanelEx a0, bool a1) { a0.Visible = a1; }
        public static void Invoke(System.Windows.Forms.TableLayoutPanel a0, bool a1) { a0.Visible = a1; }
        public static void SetFlag(DevComponents.DotNetBar.PanelEx a0, bool a1) { a0.Visible = a1; }
        public static void SetVisible(DevComponents.DotNetBar.Controls.ComboBoxEx a0, bool a1) { a0.Visible = a1; }
        public static void SetVisible(DevComponents.DotNetBar.Controls.GroupPanel a0, bool a1) { a0.Visible = a1; }
        public static void SetVisible(DevComponents.DotNetBar.LabelX a0, bool a1) { a0.Visible = a1; }
        public static void SetVisible(DevComponents.DotNetBar.PanelEx a0, bool a1) { a0.Visible = a1; }
        public static void SetVisible(System.Windows.Forms.TableLayoutPanel a0, bool a1) { a0.Visible = a1; }
        public static void Invoke(DevComponents.DotNetBar.Controls.CircularProgress a0, bool a1) { a0.Visible = a1; }
        public static void Invoke(DevComponents.DotNetBar.LabelX a0, bool a1) { a0.Visible = a1; }
    }
}

// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder0802
    {
        public static string Capitalize(TelvoLio.Controls.TextBoxBase a0) { return a0.Text; }
        public static string GetText(DevComponents.DotNetBar.Controls.ComboBoxEx a0) { return a0.Text; }
        public static string GetText(DevComponents.DotNetBar.Controls.DataGridViewComboBoxExEditingControl a0) { return a0.Text; }
        public static string GetText(DevComponents.DotNetBar.Controls.RichTextBoxEx a0) { return a0.Text; }
        public static string GetText(TelvoLio.Controls.TextBoxBase a0) { return a0.Text; }
        public static string GetValue(DevComponents.DotNetBar.Controls.ComboBoxEx a0) { return a0.Text; }
        public static string Invoke(DevComponents.DotNetBar.Controls.ComboBoxEx a0) { return a0.Text; }
        public static string Invoke(DevComponents.DotNetBar.Controls.RichTextBoxEx a0) { return a0.Text; }
        public static string Invoke(TelvoLio.Controls.TextBoxBase a0) { return a0.Text; }
        public static string Read(DevComponents.DotNetBar.Controls.ComboBoxEx a0) { return a0.Text; }
        public static string Invoke(DevComponents.Editors.DateTimeAdv.DateTimeInput a0) { return a0.Text; }
    }
}

// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder0543
    {
        public static void SetRtf(DevComponents.DotNetBar.Controls.ComboBoxEx a0, string a1) { a0.Text = a1; }
        public static void SetRtf(DevComponents.DotNetBar.Controls.RichTextBoxEx a0, string a1) { a0.Rtf = a1; }
        public static void SetRtf(DevComponents.DotNetBar.Controls.TextBoxX a0, string a1) { a0.Text = a1; }
        public static void SetRtf(DevComponents.DotNetBar.LabelX a0, string a1) { a0.Text = a1; }
        public static void SetRtf(TelvoLio.Controls.TextBoxBase a0, string a1) { a0.Text = a1; }
    }
}

// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder134
    {
        public static void Apply(DevComponents.DotNetBar.Controls.TextBoxX a0, string a1) { a0.Text = a1; }
        public static void Apply(DevComponents.Editors.DateTimeAdv.DateTimeInput a0, string a1) { a0.Text = a1; }
        public static void Call(DevComponents.DotNetBar.ButtonX a0, string a1) { a0.Text = a1; }
        public static void Call(DevComponents.DotNetBar.Controls.TextBoxX a0, string a1) { a0.Text = a1; }
        public static void Call(DevComponents.DotNetBar.LabelX a0, string a1) { a0.Text = a1; }
        public static void Invoke(DevComponents.Editors.DateTimeAdv.DateTimeInput a0, string a1) { a0.Text = a1; }
        public static void Invoke(TelvoLio.Controls.ComboBoxBase a0, string a1) { a0.Text = a1; }
        public static void Invoke(TelvoLio.Controls.TextBoxBase a0, string a1) { a0.Text = a1; }
    }
}

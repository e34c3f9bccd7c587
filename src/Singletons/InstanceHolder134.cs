// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class InstanceHolder134
    {
        public static void Apply(DevComponents.DotNetBar.Controls.TextBoxX a0, string a1) { a0.Text = a1; }
        public static void Apply(DevComponents.Editors.DateTimeAdv.DateTimeInput a0, string a1) { a0.Text = a1; }
        public static void Call(DevComponents.DotNetBar.ButtonX a0, string a1) { a0.Text = a1; }
        public static void Call(DevComponents.DotNetBar.Controls.TextBoxX a0, string a1) { a0.Text = a1; }
        public static void Call(DevComponents.DotNetBar.LabelX a0, string a1) { a0.Text = a1; }
        public static void c65b74b6c807321bdb9bcf4bd96232f9a(DevComponents.Editors.DateTimeAdv.DateTimeInput a0, string a1) { a0.Text = a1; }
        public static void c65b74b6c807321bdb9bcf4bd96232f9a(TelvoLio.Controls.ComboBoxBase a0, string a1) { a0.Text = a1; }
        public static void c65b74b6c807321bdb9bcf4bd96232f9a(TelvoLio.Controls.TextBoxBase a0, string a1) { a0.Text = a1; }
    }
}

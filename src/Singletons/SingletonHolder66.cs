// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class SingletonHolder66
    {
        public static string Call(DevComponents.DotNetBar.Controls.TextBoxX a0) { return a0.Text; }
        public static string Invoke(DevComponents.DotNetBar.Controls.TextBoxX a0) { return a0.Text; }
        public static string c65b74b6c807321bdb9bcf4bd96232f9a(TelvoLio.Controls.ComboBoxBase a0) { return a0.Text; }
        public static string c65b74b6c807321bdb9bcf4bd96232f9a(TelvoLio.Controls.TextBoxBase a0) { return a0.Text; }
    }
}

// helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class CheckedStateReader
    {
        public static bool Apply(DevComponents.DotNetBar.ButtonX a0) { a0.Checked = !a0.Checked; return a0.Checked; }
        public static void c65b74b6c807321bdb9bcf4bd96232f9a(TelvoLio.Controls.TextBoxBase a0) { a0.SelectAll(); }
    }
}

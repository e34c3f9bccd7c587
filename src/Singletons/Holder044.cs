// helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class Holder044
    {
        public static void c65b74b6c807321bdb9bcf4bd96232f9a(TelvoLio.Controls.ComboBoxBase a0, string a1) { a0.Text = a1; }
    }
}

// Helper call class.
namespace Singletons
{
    internal static partial class Holder044
    {
        public static void Invoke(TelvoLio.Controls.ComboBoxBase a0, string a1) { a0.Text = a1; }
    }
}

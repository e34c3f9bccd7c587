// Helper call class.
namespace Singletons
{
    internal static partial class CheckedStateReader
    {
        public static bool Apply(DevComponents.DotNetBar.ButtonX a0) { a0.Checked = !a0.Checked; return a0.Checked; }
        public static void Invoke(TelvoLio.Controls.TextBoxBase a0) { a0.SelectAll(); }
    }
}

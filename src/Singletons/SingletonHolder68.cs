// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder68
    {
        public static void SetText(DevComponents.DotNetBar.Controls.ComboBoxEx a0, string a1) { a0.Text = a1; }
    }
}

// Helper call class.
namespace Singletons
{
    internal static partial class SlotHolder010
    {
        public static void SetStatus(DevComponents.DotNetBar.Controls.ComboBoxEx a0, int a1) { a0.SelectedIndex = a1; }
    }
}

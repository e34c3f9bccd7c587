using DevComponents.DotNetBar.Controls;

namespace DataAccess
{
    // Helper call: ticks or clears a check box.
    internal static class CheckBoxBinder
    {
        public static void Run(CheckBoxX checkBox, bool value) => checkBox.Checked = value;
    }
}

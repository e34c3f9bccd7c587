using DevComponents.DotNetBar.Controls;

namespace TelvoLio.Dispositions
{
    // Helper call: the column a drop-down shows.
    internal static partial class InstanceHolder1114
    {
        public static void Invoke(ComboBoxEx combo, string displayMember) => combo.DisplayMember = displayMember;
    }
}

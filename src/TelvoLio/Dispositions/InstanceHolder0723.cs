using System.Windows.Forms;

namespace TelvoLio.Dispositions
{
    // Helper call: the value a drop-down has chosen.
    internal static partial class InstanceHolder0723
    {
        public static object Invoke(ComboBox combo) => combo.SelectedValue;
    }
}

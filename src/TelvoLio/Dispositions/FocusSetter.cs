using System.Windows.Forms;

namespace TelvoLio.Dispositions
{
    // Helper call: moves the focus to a control.
    internal static partial class FocusSetter
    {
        public static bool Invoke(Control control) => control.Focus();
    }
}

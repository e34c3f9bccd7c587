using System.Windows.Forms;

namespace TelvoLio.Controls
{
    /// <summary>
    /// Enter-key handling shared by the date boxes: Enter moves on to the next control as Tab does
    /// (Shift+Enter back), and the Enter key press is swallowed so Windows does not beep.
    /// </summary>
    public static class ControlKeys
    {
        /// <summary>
        /// Moves the focus from control to the next (or, with shift, the previous) control of its
        /// window when moveFocus is set; alt and ctrl are the other modifiers of the key.
        /// </summary>
        public static void DoEnterKey(Control control, KeyEventArgs e, bool shift, bool alt, bool ctrl, bool moveFocus)
        {
            if (!moveFocus || alt) return;
            Control container = (Control)control.FindForm() ?? control.Parent;
            if (container == null) return;
            e.SuppressKeyPress = true;
            container.SelectNextControl(control, !shift, true, true, true);
        }

        /// <summary>Marks the Enter key press handled, which keeps Windows from beeping.</summary>
        public static void StopEnterKeySound(Control control, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return) e.Handled = true;
        }
    }
}

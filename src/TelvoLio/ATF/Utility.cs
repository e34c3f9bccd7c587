using System.Collections.Generic;
using System.Windows.Forms;

namespace TelvoLio.ATF
{
    /// <summary>
    /// Form helpers the ATF windows call as Utility.X (in this namespace the name Utility means this
    /// class; the shared helpers stand in the namespace TelvoLio.Utility, which cannot hold methods).
    /// </summary>
    internal static class Utility
    {
        /// <summary>Every control on the parent, nested ones included, in tab-walk order of their containers.</summary>
        public static List<Control> GetAllControls(Control parent)
        {
            var all = new List<Control>();
            if (parent == null) return all;
            foreach (Control child in parent.Controls)
            {
                all.Add(child);
                all.AddRange(GetAllControls(child));
            }
            return all;
        }

        /// <summary>
        /// Makes Enter in each of the controls move the focus to the next control, as Tab does.
        /// Buttons keep Enter as a click and multi-line text boxes keep it as a new line.
        /// </summary>
        public static void SetEnterToTabAndCollecAll(Form form, List<Control> controls)
        {
            if (form == null || controls == null) return;
            foreach (Control control in controls)
            {
                if (control is ButtonBase) continue;
                var textBox = control as TextBoxBase;
                if (textBox != null && textBox.Multiline) continue;
                control.KeyDown += (sender, e) =>
                {
                    if (e.KeyCode != Keys.Enter || e.Modifiers != Keys.None) return;
                    e.SuppressKeyPress = true;
                    form.SelectNextControl((Control)sender, true, true, true, true);
                };
            }
        }
    }
}

using System.Windows.Forms;

namespace DataAccess
{
    /// <summary>
    /// Gives a window or control the look of the form that holds it (font and colours), so the
    /// manufacturing screens match the window they are shown in. A top-level window has no holding
    /// form and keeps its own look.
    /// </summary>
    public static class SkinEngine
    {
        public static void SetControlStyle(Control control, Form parentForm)
        {
            if (control == null || parentForm == null || ReferenceEquals(control, parentForm))
            {
                return;
            }
            control.Font = parentForm.Font;
            control.BackColor = parentForm.BackColor;
            control.ForeColor = parentForm.ForeColor;
        }
    }
}

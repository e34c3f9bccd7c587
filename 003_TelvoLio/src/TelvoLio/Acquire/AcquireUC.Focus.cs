using System;
using System.Windows.Forms;

namespace TelvoLio.Acquire
{
    public partial class AcquireUC : UserControl
    {
        /// <summary>
        /// The name of the focused control, as AcquireManUC.GetFocusedControlText: an unnamed one is
        /// the inner part of a composite editor, so the name two levels up is given; "Unknown" when
        /// the lookup fails.
        /// </summary>
        private string GetFocusedControlText()
        {
            try
            {
                Control tmpControl = null;
                IntPtr checkFocus = GetFocus();
                if (checkFocus != IntPtr.Zero)
                    tmpControl = Control.FromHandle(checkFocus);
                if (tmpControl.Name.Length == 0)
                    return tmpControl.Parent.Parent != null ? tmpControl.Parent.Parent.Name : tmpControl.Name;
                return tmpControl.Name;
            }
            catch
            {
                return "Unknown";
            }
        }
    }
}

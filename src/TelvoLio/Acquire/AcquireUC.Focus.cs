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

        /// <summary>
        /// The tab index of the focused control, as AcquireManUC.GetFocusedControlCaret: an unnamed one
        /// gives its grandparent's; -1 when the lookup fails.
        /// </summary>
        private int GetFocusedControlIndex()
        {
            try
            {
                Control tmpControl = null;
                IntPtr checkFocus = GetFocus();
                if (checkFocus != IntPtr.Zero)
                    tmpControl = Control.FromHandle(checkFocus);
                if (tmpControl.Name.Length == 0)
                    return tmpControl.Parent.Parent.TabIndex;
                return tmpControl.TabIndex;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// As AcquireManUC.EnsureAcquireDateValid: unless the acquisition date is kept, the date is reset to
        /// now, and a date that does not read back as one is reset too.
        /// </summary>
        private void EnsureValidAcquireDate()
        {
            if (!AppSettings.KeepAcquireDate) dateAcquire.Value = DateTime.Now;
            DateTime dtVal;
            if (!DateTime.TryParse(dateAcquire.Value.ToString(), out dtVal))
                dateAcquire.Value = DateTime.Now;
        }

        /// <summary>The filter the acquisition report is exported with (the saved filter text).</summary>
        private string FilterExpression
        {
            get { return currentFilter; }
        }
    }
}

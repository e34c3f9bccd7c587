using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.Form4473
{
    /// <summary>
    /// What Page3.Events reads of the page's surroundings: the window showing the page and the
    /// seller wizard the page sits in.
    /// </summary>
    public partial class WAPistolFormUCNew
    {
        private PageHost Process4473UCNew
        {
            get { return new PageHost(FindForm()); }
        }

        private Wizard _wizControl
        {
            get
            {
                Control control = Parent;
                while (control != null && !(control is Wizard))
                {
                    control = control.Parent;
                }
                return (Wizard)control;
            }
        }

        /// <summary>
        /// Updates the page after a launch: its title shows the forms issued so far (SetTitle), and its OK
        /// button stays on while forms remain to issue.
        /// </summary>
        private void UpdateButtons()
        {
            SetTitle();
            okButton.Enabled = FormData.EndPage < FormData.PathList.Length;
        }
    }
}

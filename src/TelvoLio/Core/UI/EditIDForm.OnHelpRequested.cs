/*
 * Handles a help request by reusing an open form whose name matches a resource string, falling
 * back to the shared taskbar help form, then titling, showing and raising it; disposal also
 * releases designer components.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TelvoLio.Utility;

namespace TelvoLio.Core.UI
{
    public partial class EditIDForm : OfficeForm
    {
        private void CommandsEditId_OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            WebHelp.HelpForm helpForm = TaskbarForms.HelpForm;
            // The first open form whose name matches replaces the default, and the search stops
            // there.
            foreach (Form openForm in Application.OpenForms)
            {
                if (openForm.Name == ResourceUtils.GetString("Enum_stringOneHundredEightyFive"))
                {
                    helpForm = openForm as WebHelp.HelpForm;
                    break;
                }
            }
            helpForm.Text = ResourceUtils.GetString("Enum_stringThreeHundredThree");
            helpForm.Show();
            // Restores a minimized window before it is brought forward and focused.
            helpForm.WindowState = FormWindowState.Normal;
            helpForm.BringToFront();
            helpForm.Focus();
            helpForm.Activate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}

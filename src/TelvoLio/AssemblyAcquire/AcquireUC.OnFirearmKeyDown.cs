/*
 * Handles key and help events for the AcquireUC control and releases its components. Pressing H in
 * a firearm combo box first calls comboBox1_KeyDown with the control's name. It then moves focus
 * to a field chosen by that combo's Columns value. A help request passes the same name to
 * helpButton_Click.
 */
using TelvoLio.Core;
using System.Windows.Forms;

namespace TelvoLio.AssemblyAcquire
{
    public partial class AcquireUC : UserControl
    {
        private void OnFirearmKeyDown(object sender, KeyEventArgs e)
        {
            ComboBoxFirearms comboBoxFirearms;
            comboBoxFirearms = sender as ComboBoxFirearms;
            string text = this.Name;
            // Any exception thrown in this block is caught and ignored, so focus stays where it
            // was.
            try
            {
                if (e.KeyCode == Keys.H)
                {
                    // Marking the key handled and suppressed keeps the H from being typed into the
                    // combo box.
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    this.comboBox1_KeyDown(this, text);
                    // A Columns value with no case leaves focus unchanged; for example, "cal"
                    // moves focus to eighthFirearmBox.
                    switch (comboBoxFirearms.Columns)
                    {
                        case "mfg":
                            modelCombo.Focus();
                            break;
                        case "model":
                            fifthFirearmCombo.Focus();
                            break;
                        case "cal":
                            eighthFirearmBox.Focus();
                            break;
                        case "Key":
                            finishCombo.Focus();
                            break;
                        case "type":
                            barrelCombo.Focus();
                            break;
                        case "Grip":
                            calibreCombo.Focus();
                            break;
                        case "lot":
                            fifthFirearmBox.Focus();
                            break;
                        case "32123":
                            buttonAddFirearm.Focus();
                            break;
                    }
                }
            }
            catch
            {
            }
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            this.helpButton_Click(this.Name);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The null check skips disposal when components was never created.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}

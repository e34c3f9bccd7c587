using System;
using System.Windows.Forms;

using DevComponents.DotNetBar;

using TelvoLio.Acquisitions;
using TelvoLio.Acquisitions.Objects;
using TelvoLio.Backgrounds;
using TelvoLio.Dispositions;
using TelvoLio.Manufacturing.Objects;
using TelvoLio.QuickBooks;
using TelvoLio.Utility;

namespace TelvoLio.Core.UI
{
    public partial class Welcome : OfficeForm
    {
        /// <summary>
        /// Handler behind the first disposition button. Every disposition handler in this class
        /// follows the same pattern: reload options, check the flag, reuse an open entry form or
        /// create a new NFAForm with a preset type.
        /// </summary>
        private void OnFirstDispositionClicked(object sender, EventArgs e)
        {
            // Options are reloaded on every click, so a change to the option takes effect on the
            // next button press without restarting.
            GlobalData.loadUserOptions(GlobalData.AdminID);
            // The feature is on only for a value above zero. Zero or a negative value falls
            // through to the not-available message.
            if (UserOptions.getData(UserOptions.Options.SHOW_EIGHT_DROPDOWN_BOX) > 0)
            {
                // The status text is set before the search, so it shows whether an existing form
                // is reused or a new one is created.
                Status.setText(Status.Message(Status.MessageType.OPENING_NEW_4473));
                foreach (Form form in Application.OpenForms)
                {
                    // IsSubclassOf is false for DisposeBaseForm itself, so only derived types such
                    // as NFAForm match here. The first match in Application.OpenForms wins.
                    if (form.GetType().IsSubclassOf(typeof(DisposeBaseForm)))
                    {
                        // An entry form that is already open is reused, and this handler never
                        // opens a second one. The radio button preset below is never applied to
                        // the reused form, so it keeps whatever form type it already had.
                        form.Activate();
                        ((DisposeBaseForm)form).Show(Status.Message(Status.MessageType.OPENING_NEW_4473));
                        // The return must stay inside the loop. Without it, a new form would be
                        // created as well, and changing OpenForms while enumerating it would
                        // throw.
                        return;
                    }
                }
                // A new entry form is only created after the loop finds no open DisposeBaseForm.
                DisposeBaseForm f1 = new NFAForm();
                // Setting MdiParent makes the form a child of this window, which requires this
                // form to be an MDI container.
                f1.MdiParent = this;
                f1.WindowState = FormWindowState.Normal;
                // The radio button preset must be set before Show so the form opens already set to
                // this type.
                f1.radioButton4473.Checked = true;
                f1.Show();
            }
            else
            {    /* a message box to tell user that 4473 is not available */
                // The dialog result is not used. The box only informs the user.
                DialogResult d = MessageBox.Show(TelvoLio.Properties.Resources.MSG_4473_NOT_AVAILABLE);
            }
        }

        /// <summary>
        /// Form event that launches New MSR 
        /// </summary>
        /// <param name="sender">The object that was clicked.</param>
        /// <param name="e">The parameters describing the event.</param>
        private void OnFflDispositionClicked(object sender, EventArgs e)
        {
            // Same flow as the first handler, except the form is preset through radioButtonFFL and
            // the status message uses OPENING_NEW_4477.
            GlobalData.loadUserOptions(GlobalData.AdminID);
            if (UserOptions.getData(UserOptions.Options.SHOW_EIGHT_DROPDOWN_BOX) > 0)
            {
                Status.setText(Status.Message(Status.MessageType.OPENING_NEW_4477));
                foreach (Form form in Application.OpenForms)
                {
                    // A reused form keeps its current type, so clicking here while another entry
                    // form is open does not switch it to the FFL type.
                    if (form.GetType().IsSubclassOf(typeof(DisposeBaseForm)))
                    {
                        form.Activate();
                        ((DisposeBaseForm)form).Show(Status.Message(Status.MessageType.OPENING_NEW_4477));
                        return;
                    }
                }

                DisposeBaseForm f1 = new NFAForm();
                f1.MdiParent = this;
                f1.WindowState = FormWindowState.Normal;
                // This handler is the only one here that selects radioButtonFFL.
                f1.radioButtonFFL.Checked = true;
                f1.Show(); 
            }
            else
            {    
                /* a message box to tell user that 4473 is not available */
                DialogResult d = MessageBox.Show(TelvoLio.Properties.Resources.MSG_4473_NOT_AVAILABLE);
            }
        }

        /// <summary>
        /// Form event that launches 4473 Gun Smith Used Gun.
        /// </summary>
        /// <param name="sender">The object that was clicked.</param>
        /// <param name="e">The parameters describing the event.</param>

        private void OnSecondDispositionClicked(object sender, EventArgs e)
        {
            // Same flow and preset (radioButton4473) as the first disposition handler.
            GlobalData.loadUserOptions(GlobalData.AdminID);
            if (UserOptions.getData(UserOptions.Options.SHOW_EIGHT_DROPDOWN_BOX) > 0)
            {
                Status.setText(Status.Message(Status.MessageType.OPENING_NEW_4473));
                foreach (Form form in Application.OpenForms)
                {
                    if (form.GetType().IsSubclassOf(typeof(DisposeBaseForm)))
                    {
                        form.Activate();
                        ((DisposeBaseForm)form).Show(Status.Message(Status.MessageType.OPENING_NEW_4473));
                        return;
                    }
                }
                DisposeBaseForm f1 = new NFAForm();
                f1.MdiParent = this;
                f1.WindowState = FormWindowState.Normal;
                f1.radioButton4473.Checked = true;
                f1.Show();
            }
            else
            {    /* a message box to tell user that 4473 is not available */
                DialogResult d = MessageBox.Show(TelvoLio.Properties.Resources.MSG_4473_NOT_AVAILABLE);
            }
        }
        /// <summary>
        /// Form event that launches 4473 Purchased Gun.
        /// </summary>
        /// <param name="sender">The object that was clicked.</param>
        /// <param name="e">The parameters describing the event.</param>
        private void OnGunSmithDispositionClicked(object sender, EventArgs e)
        {
            // This handler and the three below it all preset radioButtonGunSmith and differ only
            // by the button that raises them.
            GlobalData.loadUserOptions(GlobalData.AdminID);
            if (UserOptions.getData(UserOptions.Options.SHOW_EIGHT_DROPDOWN_BOX) > 0)
            {
                Status.setText(Status.Message(Status.MessageType.OPENING_NEW_4473));
                foreach (Form form in Application.OpenForms)
                {
                    // An open form is brought forward as it is, without the GunSmith preset.
                    if (form.GetType().IsSubclassOf(typeof(DisposeBaseForm)))
                    {
                        form.Activate();
                        ((DisposeBaseForm)form).Show(Status.Message(Status.MessageType.OPENING_NEW_4473));
                        return;
                    }
                }
                DisposeBaseForm f1 = new NFAForm();
                f1.MdiParent = this;
                f1.WindowState = FormWindowState.Normal;
                f1.radioButtonGunSmith.Checked = true;
                f1.Show();
            }
            else
            {    /* a message box to tell user that 4473 is not available */
                DialogResult d = MessageBox.Show(TelvoLio.Properties.Resources.MSG_4473_NOT_AVAILABLE);
            }
        }
        /// <summary>
        /// Form event that launches 4473 Gunsmith fire.
        /// </summary>
        /// <param name="sender">The object that was clicked.</param>
        /// <param name="e">The parameters describing the event.</param>
        private void OnGunSmithAltDispositionClicked(object sender, EventArgs e)
        {
            // Same steps as the GunSmith handler above.
            GlobalData.loadUserOptions(GlobalData.AdminID);
            if (UserOptions.getData(UserOptions.Options.SHOW_EIGHT_DROPDOWN_BOX) > 0)
            {
                Status.setText(Status.Message(Status.MessageType.OPENING_NEW_4473));
                foreach (Form form in Application.OpenForms)
                {
                    if (form.GetType().IsSubclassOf(typeof(DisposeBaseForm)))
                    {
                        form.Activate();
                        ((DisposeBaseForm)form).Show(Status.Message(Status.MessageType.OPENING_NEW_4473));
                        return;
                    }
                }
                DisposeBaseForm f1 = new NFAForm();
                f1.MdiParent = this;
                f1.WindowState = FormWindowState.Normal;
                f1.radioButtonGunSmith.Checked = true;
                f1.Show();
            }
            else
            {    /* a message box to tell user that 4473 is not available */
                DialogResult d = MessageBox.Show(TelvoLio.Properties.Resources.MSG_4473_NOT_AVAILABLE);
            }
        }
        /// <summary>
        /// Form event that launches 4473 Gunsmith consignment.
        /// </summary>
        /// <param name="sender">The object that was clicked.</param>
        /// <param name="e">The parameters describing the event.</param>
        private void OnGunSmithThirdDispositionClicked(object sender, EventArgs e)
        {
            // Same steps as the GunSmith handler above.
            GlobalData.loadUserOptions(GlobalData.AdminID);
            if (UserOptions.getData(UserOptions.Options.SHOW_EIGHT_DROPDOWN_BOX) > 0)
            {
                Status.setText(Status.Message(Status.MessageType.OPENING_NEW_4473));
                foreach (Form form in Application.OpenForms)
                {
                    if (form.GetType().IsSubclassOf(typeof(DisposeBaseForm)))
                    {
                        form.Activate();
                        ((DisposeBaseForm)form).Show(Status.Message(Status.MessageType.OPENING_NEW_4473));
                        return;
                    }
                }
                DisposeBaseForm f1 = new NFAForm();
                f1.MdiParent = this;
                f1.WindowState = FormWindowState.Normal;
                f1.radioButtonGunSmith.Checked = true;
                f1.Show();
            }
            else
            {    /* a message box to tell user that 4473 is not available */
                DialogResult d = MessageBox.Show(TelvoLio.Properties.Resources.MSG_4473_NOT_AVAILABLE);
            }
        }
        /// <summary>
        /// Form event that launches 4473 Gunsmith transfer.
        /// </summary>
        /// <param name="sender">The object that was clicked.</param>
        /// <param name="e">The parameters describing the event.</param>
        private void OnGunSmithFourthDispositionClicked(object sender, EventArgs e)
        {
            // Same steps as the GunSmith handler above. Any change to the shared flow must be
            // copied into all seven handlers.
            GlobalData.loadUserOptions(GlobalData.AdminID);
            if (UserOptions.getData(UserOptions.Options.SHOW_EIGHT_DROPDOWN_BOX) > 0)
            {
                Status.setText(Status.Message(Status.MessageType.OPENING_NEW_4473));
                foreach (Form form in Application.OpenForms)
                {
                    if (form.GetType().IsSubclassOf(typeof(DisposeBaseForm)))
                    {
                        form.Activate();
                        ((DisposeBaseForm)form).Show(Status.Message(Status.MessageType.OPENING_NEW_4473));
                        return;
                    }
                }
                DisposeBaseForm f1 = new NFAForm();
                f1.MdiParent = this;
                f1.WindowState = FormWindowState.Normal;
                f1.radioButtonGunSmith.Checked = true;
                f1.Show();
            }
            else
            {    /* a message box to tell user that 4473 is not available */
                DialogResult d = MessageBox.Show(TelvoLio.Properties.Resources.MSG_4473_NOT_AVAILABLE);
            }
        }
    }
}

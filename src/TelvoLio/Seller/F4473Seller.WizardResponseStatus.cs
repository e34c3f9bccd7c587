/*
 * Drives the seller wizard's response, finish and cancel steps, using the shared currentForm,
 * statusModel and wizard controls. When the response page shows, it picks a status image from the
 * form's status string and marks each of twelve answers against a stored value. Those marks set
 * the Next button state and buttonTwo's Tag. Finishing saves a status code through DataAccess, may
 * wait on a modal dialog, then resets the combo boxes and reloads the state list. Cancelling
 * records a status code and saves the record.
 */
namespace TelvoLio.Seller
{
    using App.Singletons;
    using TelvoLio.Controls;
    using TelvoLio.Form4473;
    using TelvoLio.Models;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class F4473Seller : OfficeForm
    {
        /// <summary>
        /// Runs on a wizard page change and refreshes the response page from currentForm. Three
        /// independent passes run in order: the status image, the combined answer check, then one
        /// marker per answer. The combined check sets NextButtonEnabled in both of its branches, so
        /// it decides the final button state.
        /// </summary>
        private void ShowResponseStatus(object sender, WizardPageChangeEventArgs e)
        {
            string status = this.currentForm.Status;
            // Exact string comparison. Any status matching neither stored string, null included,
            // falls through to the third image.
            if (status == EmbeddedStringReader.ReadString(7582))
            {
                this.pictureBox05.Image = Properties.Resources.response_first;
            }
            else if (status == EmbeddedStringReader.ReadString(7686))
            {
                this.pictureBox05.Image = Properties.Resources.response_second;
                this.purchaseStepPage.NextButtonEnabled = (eWizardButtonState)EmbeddedDataReader.ReadInt32(45168);
                // This Tag value survives only when no answer matches in the check below, because
                // the flagged branch assigns buttonTwo.Tag again.
                this.buttonTwo.Tag = EmbeddedDataReader.ReadInt32(45172);
            }
            else
            {
                this.pictureBox05.Image = Properties.Resources.response_other;
            }

            // GetValueOrDefault turns an unanswered (null) question into 0. An unanswered question
            // therefore counts as a match only when its stored value is 0. Evaluation stops at the
            // first match, so one matching answer is enough to take the flagged branch.
            if (this.currentForm.Question11A.GetValueOrDefault() == EmbeddedDataReader.ReadInt32(45176)
                || this.currentForm.Question11B.GetValueOrDefault() == EmbeddedDataReader.ReadInt32(45180)
                || this.currentForm.Question11C.GetValueOrDefault() == EmbeddedDataReader.ReadInt32(45184)
                || this.currentForm.Question11D.GetValueOrDefault() == EmbeddedDataReader.ReadInt32(45188)
                || this.currentForm.Question11E.GetValueOrDefault() == EmbeddedDataReader.ReadInt32(45192)
                || this.currentForm.Question11F.GetValueOrDefault() == EmbeddedDataReader.ReadInt32(45196)
                || this.currentForm.Question11G.GetValueOrDefault() == EmbeddedDataReader.ReadInt32(45200)
                || this.currentForm.Question11H.GetValueOrDefault() == EmbeddedDataReader.ReadInt32(45204)
                || this.currentForm.Question11I.GetValueOrDefault() == EmbeddedDataReader.ReadInt32(45208)
                || this.currentForm.Question11J.GetValueOrDefault() == EmbeddedDataReader.ReadInt32(45212)
                || this.currentForm.Question11K.GetValueOrDefault() == EmbeddedDataReader.ReadInt32(45216)
                || this.currentForm.Question11L.GetValueOrDefault() == EmbeddedDataReader.ReadInt32(45220))
            {
                this.ackPicture.Image = Properties.Resources.ack_flagged;
                this.ackDetailPicture.Image = Properties.Resources.ack_flagged;
                this.purchaseStepPage.NextButtonEnabled = (eWizardButtonState)EmbeddedDataReader.ReadInt32(45224);
                this.buttonTwo.Tag = EmbeddedDataReader.ReadInt32(45228);
            }
            else
            {
                // Only this branch leaves buttonTwo.Tag untouched.
                this.ackPicture.Image = Properties.Resources.ack_clear;
                this.ackDetailPicture.Image = Properties.Resources.ack_clear;
                this.purchaseStepPage.NextButtonEnabled = (eWizardButtonState)EmbeddedDataReader.ReadInt32(45232);
            }

            // Each answer is tested again against its own stored value, separate from the combined
            // check. A single marker can therefore differ from what the combined branch chose. For
            // example, it can show the plain bullet while the page is flagged, if these values
            // differ from those used above.
            this.answerPicture1.Image = this.currentForm.Question11A.GetValueOrDefault() == EmbeddedDataReader.ReadInt32(45236) ? Properties.Resources.exclamation_button : Properties.Resources.bullet_ball_glass_blue;
            this.answerPicture2.Image = this.currentForm.Question11B.GetValueOrDefault() == EmbeddedDataReader.ReadInt32(45240) ? Properties.Resources.exclamation_button : Properties.Resources.bullet_ball_glass_blue;
            this.answerPicture3.Image = this.currentForm.Question11C.GetValueOrDefault() == EmbeddedDataReader.ReadInt32(45244) ? Properties.Resources.exclamation_button : Properties.Resources.bullet_ball_glass_blue;
            this.answerPicture4.Image = this.currentForm.Question11D.GetValueOrDefault() == EmbeddedDataReader.ReadInt32(45248) ? Properties.Resources.exclamation_button : Properties.Resources.bullet_ball_glass_blue;
            this.answerPicture5.Image = this.currentForm.Question11E.GetValueOrDefault() == EmbeddedDataReader.ReadInt32(45252) ? Properties.Resources.exclamation_button : Properties.Resources.bullet_ball_glass_blue;
            this.answerPicture6.Image = this.currentForm.Question11F.GetValueOrDefault() == EmbeddedDataReader.ReadInt32(45256) ? Properties.Resources.exclamation_button : Properties.Resources.bullet_ball_glass_blue;
            this.answerPicture7.Image = this.currentForm.Question11G.GetValueOrDefault() == EmbeddedDataReader.ReadInt32(45260) ? Properties.Resources.exclamation_button : Properties.Resources.bullet_ball_glass_blue;
            this.answerPicture8.Image = this.currentForm.Question11H.GetValueOrDefault() == EmbeddedDataReader.ReadInt32(45264) ? Properties.Resources.exclamation_button : Properties.Resources.bullet_ball_glass_blue;
            this.answerPicture9.Image = this.currentForm.Question11I.GetValueOrDefault() == EmbeddedDataReader.ReadInt32(45268) ? Properties.Resources.exclamation_button : Properties.Resources.bullet_ball_glass_blue;
            this.answerPicture10.Image = this.currentForm.Question11J.GetValueOrDefault() == EmbeddedDataReader.ReadInt32(45272) ? Properties.Resources.exclamation_button : Properties.Resources.bullet_ball_glass_blue;
            this.answerPicture11.Image = this.currentForm.Question11K.GetValueOrDefault() == EmbeddedDataReader.ReadInt32(45276) ? Properties.Resources.exclamation_button : Properties.Resources.bullet_ball_glass_blue;
            this.answerPicture12.Image = this.currentForm.Question11L.GetValueOrDefault() == EmbeddedDataReader.ReadInt32(45280) ? Properties.Resources.exclamation_button : Properties.Resources.bullet_ball_glass_blue;

            // A nonzero stored value passes true, and zero passes false.
            this.ProcessTempFirearms(EmbeddedDataReader.ReadInt32(45284) != 0);
        }

        /// <summary>
        /// Runs before the wizard finishes. It does not set e.Cancel, so nothing here stops the
        /// finish.
        /// </summary>
        private void HandleWizardBeforeFinish(object sender, CancelEventArgs e)
        {
            // Both branches clear the comment and save a status code. Only the second branch also
            // waits for an acknowledgement dialog.
            if (this.statusModel.TransactionType == EmbeddedDataReader.ReadInt32(45288))
            {
                this.statusModel.Comment = string.Empty;
                this.statusModel.StatusCode = EmbeddedDataReader.ReadInt32(45292);
                using (DataAccess DB = new DataAccess())
                {
                    DB.SaveStatus(this.statusModel);
                }
            }
            else
            {
                this.statusModel.Comment = string.Empty;
                this.statusModel.StatusCode = EmbeddedDataReader.ReadInt32(45296);
                using (DataAccess DB = new DataAccess())
                {
                    DB.SaveStatus(this.statusModel);
                }
                // ShowDialog is modal, so the combo box resets below wait until this dialog
                // closes.
                using (WaitingAck waitingAck = new WaitingAck())
                {
                    // Passes the current form's Id to the dialog as text.
                    waitingAck.textBoxXLastID.Text = this.currentForm.Id.ToString();
                    waitingAck.ShowDialog();
                }
            }
            // Nonzero stored values enable a combo box, and zero disables it.
            this.firstComboBox.Enabled = EmbeddedDataReader.ReadInt32(45300) != 0;
            this.secondComboBox.Enabled = EmbeddedDataReader.ReadInt32(45304) != 0;
            this.comboBaseThree.Enabled = EmbeddedDataReader.ReadInt32(45308) != 0;
            this.comboBaseFour.Enabled = EmbeddedDataReader.ReadInt32(45312) != 0;
            // This reload sets comboBaseThree's selection from currentForm.State. The two direct
            // index assignments that follow cover only the other two combo boxes.
            this.LoadStateList();
            this.firstComboBox.SelectedIndex = EmbeddedDataReader.ReadInt32(45316);
            this.secondComboBox.SelectedIndex = EmbeddedDataReader.ReadInt32(45320);
        }

        /// <summary>
        /// Stores the cancel status code on statusModel before SaveRecord persists the record.
        /// </summary>
        private void HandleCancelRequested(object sender, CancelEventArgs e)
        {
            this.statusModel.StatusCode = EmbeddedDataReader.ReadInt32(45324);
            this.SaveRecord();
        }

        /// <summary>
        /// Binds the state list to comboBaseThree and selects the form's current state.
        /// </summary>
        private void LoadStateList()
        {
            // An exception at any step ends the method silently, so later steps may not have run.
            // Those include copying TransferState and setting the selection.
            try
            {
                int index;
                using (DataAccess DB = new DataAccess())
                {
                    // The chained assignment both caches the list in the states field and binds it
                    // as the data source.
                    this.comboBaseThree.DataSource = this.states = DB.GetStates();
                }
                // TransferState starts out equal to the form's State.
                this.currentForm.TransferState = this.currentForm.State;
                // FindStringExact returns -1 when no item matches. Assigning -1 to SelectedIndex
                // then leaves the combo box with no selection.
                index = this.comboBaseThree.FindStringExact(this.currentForm.State);
                this.comboBaseThree.SelectedIndex = index;
            }
            catch
            {
            }
        }
    }
}

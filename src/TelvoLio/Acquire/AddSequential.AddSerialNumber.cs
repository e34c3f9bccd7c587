/*
 * Collects serial numbers into the form's SerialNumberDT table, either one at a time from
 * inputTextBox (Enter key or the add button) or many at once from clipboard text, or hands off to
 * GenerateSerials when range fields are filled. Typed and pasted entries pass the same two checks,
 * a dataAccess duplicate lookup and a local table query, before a row is inserted. serialCounter
 * is shared by all of these paths: it is the row index for the next insert and the number shown in
 * countBox.
 */
using System;
using System.Data;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TelvoLio.Utility;

namespace TelvoLio.Acquire
{
    public partial class AddSequential : OfficeForm
    {
        #region Event Handlers

        private void OnSerialKeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is carriage return. countBox is refreshed after every keypress, not
            // only after an add.
            if (e.KeyChar == (char)13)       // ENTER_KEY
            {
                AddSerialNumber();
            }
            countBox.Text = Convert.ToString(serialCounter);
        }

        private void OnAddClick(object sender, EventArgs e)
        {
            circularProgress.Visible = true;
            circularProgress.IsRunning = true;
            // Any one non-empty range field selects generation; only when all three are empty is
            // the single typed serial added.
            if (!Utilities.IsNullOrEmpty(prefixBox.Text) ||
                !Utilities.IsNullOrEmpty(textBoxStart.Text) ||
                !Utilities.IsNullOrEmpty(fromSerialBox.Text))
            {
                // Generation is refused above 1000, so "1000" generates while "1001" shows the
                // error and clears the start box.
                if (IsShortSerial())
                {
                    GenerateSerials();
                }
                else
                {
                    MessageBox.Show(string.Format("Invalid entry: {0}", Convert.ToInt32(fromSerialBox.Text)), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    fromSerialBox.Text = string.Empty;
                    fromSerialBox.Focus();
                }
            }
            else
            {
                AddSerialNumber();
            }
            // The spinner is shown and hidden within this one synchronous handler.
            circularProgress.Visible = false;
            circularProgress.IsRunning = false;
            addButton.Focus();
        }

        private bool IsShortSerial()
        {
            // The start value is parsed as an int on each call.
            if (Convert.ToInt32(fromSerialBox.Text) <= 1000)
            {
                return true;
            }
            return false;
        }

        private void AddSerialNumber()
        {
            if (!Utilities.IsNullOrEmpty(inputTextBox.Text))
            {
                // Single quotes are doubled so the text stays one string literal in the DataTable
                // filter expression.
                DataRow[] results = SerialNumberDT.Select("ProposalID = '" + inputTextBox.Text.ToString().Replace("'", "''") + "' AND SerialNumber IS NULL");

                // Acceptance needs both a zero result from checkDupSerial and no local row whose
                // ProposalID equals the text while its SerialNumber is null.
                if (dataAccess.checkDupSerial(inputTextBox.Text.ToString()) == 0 && results.Length == 0)
                {
                    // Inserting at serialCounter places accepted serials in entry order, and
                    // AcceptChanges then marks the new row as unchanged.
                    SerialNumberDT.Rows.InsertAt(SerialNumberDT.NewRow(), serialCounter);
                    SerialNumberDT.Rows[serialCounter]["SerialNumber"] = inputTextBox.Text.ToString();
                    SerialNumberDT.AcceptChanges();
                    serialCounter++;
                }
                else
                {
                    ToastNotification.ToastBackColor = Color.FromArgb(192, 0, 0);
                    ToastNotification.ToastForeColor = Color.FromArgb(255, 255, 255);
                    ToastNotification.CustomGlowColor = Color.FromArgb(255, 0, 0);
                    ToastNotification.ToastFont = new Font("Segoe UI", 12f);
                    ToastNotification.Show(this, "Serial number " + inputTextBox.Text + " is already in use.", 3000, eToastPosition.MiddleCenter);
                    if (Global._Sound)
                    {
                        new SoundPlayer(Properties.Resources.ErrorSound).Play();
                    }
                }
                // The input is cleared whether the serial was accepted or rejected.
                inputTextBox.Text = string.Empty;
            }
        }

        private void OnPasteSerials(object sender, EventArgs e)
        {
            string sStaging = Clipboard.GetDataObject().GetData(DataFormats.Text, true) as string;
            if (sStaging == null)
            {
                return;
            }
            // Splitting on CR and LF separately, with empty entries removed, turns "A\r\nB\r\n"
            // into just "A" and "B".
            string[] rStaging = sStaging.Split(new String[] { Char.ConvertFromUtf32(13), Char.ConvertFromUtf32(10) }, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < rStaging.Length; i++)
            {
                DataRow[] results = SerialNumberDT.Select("ProposalID = '" + rStaging[i].ToString().Replace("'", "''") + "' AND SerialNumber IS NULL");

                // Each pasted line gets the same acceptance test as a typed serial, so rejected
                // lines are skipped and the rest are still added.
                if (dataAccess.checkDupSerial(rStaging[i]) == 0 && results.Length == 0)
                {
                    SerialNumberDT.Rows.InsertAt(SerialNumberDT.NewRow(), serialCounter);
                    SerialNumberDT.Rows[serialCounter]["SerialNumber"] = rStaging[i].ToString();
                    SerialNumberDT.AcceptChanges();
                    serialCounter++;
                }
                else
                {
                    ToastNotification.ToastBackColor = Color.FromArgb(192, 0, 0);
                    ToastNotification.ToastForeColor = Color.FromArgb(255, 255, 255);
                    ToastNotification.CustomGlowColor = Color.FromArgb(255, 0, 0);
                    ToastNotification.ToastFont = new Font("Segoe UI", 12f);
                    ToastNotification.Show(this, "Serial number " + rStaging[i] + " is already in use.", 3000, eToastPosition.MiddleCenter);
                    if (Global._Sound)
                    {
                        new SoundPlayer(Properties.Resources.ErrorSound).Play();
                    }
                }

                // The scan sound plays for every line, including rejected ones, where it follows
                // the error sound.
                if (Global._Sound)
                {
                    new SoundPlayer(Properties.Resources.ScanSound).Play();
                }
            }
            // The count is refreshed once, after the whole paste is processed.
            countBox.Text = Convert.ToString(serialCounter);
            inputTextBox.Focus();
            inputTextBox.Text = string.Empty;
        }
        #endregion
    }
}

/*
 * Event handlers for a form's combo boxes. RecalculateDateRange rebuilds a day-number list and a
 * year list from the code combo's text. The Validate handlers check typed text against their
 * combo's items, show a message box and return focus. PickNewId and PickNewVenue open a dialog
 * positioned at the combo. Every threshold, index, color, flag and MessageBox option comes from
 * EmbeddedDataReader, and every message from EmbeddedStringReader, so the behavior depends on that
 * stored data. The handlers share the form's fields initialized, isReadOnly, idDialogPoint and
 * dragOrigin.
 */
using App.Singletons;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelvoLio.Form4473
{
    public partial class Manual4473 : OfficeForm
    {
        /// <summary>
        /// Rebuilds dateCombo2 with numbers from a stored start up to lastDay, and
        /// hairColorComboBox with years. lastDay keeps its stored default unless codeCombo's whole
        /// text matches one of the stored strings checked below.
        /// </summary>
        private void RecalculateDateRange(object sender, EventArgs e)
        {
            int lastDay = EmbeddedDataReader.ReadInt32(4916);
            string text = codeCombo.Text;
            // The text must have an exact stored length before any character is indexed, so the
            // indexing below cannot go past the end. Null or shorter text skips straight to the
            // default upper bound.
            if (text != null && text.Length == EmbeddedDataReader.ReadInt32(4920))
            {
                // One character, taken at a stored index and offset by a stored base, selects a
                // case from 0 to 9. Any other result matches no case and leaves lastDay unchanged.
                char digit = text[EmbeddedDataReader.ReadInt32(4924)];
                switch (digit - EmbeddedDataReader.ReadInt32(4928))
                {
                    // Cases 1 and 2 each compare the full text against two stored strings, and
                    // each string gives its own bound. The other cases compare against one string.
                    // A selected case whose string does not match still keeps the default.
                    case 1:
                        if (text == EmbeddedStringReader.ReadString(21889))
                        {
                            lastDay = EmbeddedDataReader.ReadInt32(4932);
                        }
                        else if (text == EmbeddedStringReader.ReadString(21894))
                        {
                            lastDay = EmbeddedDataReader.ReadInt32(4972);
                        }
                        break;
                    case 2:
                        if (text == EmbeddedStringReader.ReadString(21899))
                        {
                            lastDay = EmbeddedDataReader.ReadInt32(4936);
                        }
                        else if (text == EmbeddedStringReader.ReadString(21904))
                        {
                            lastDay = EmbeddedDataReader.ReadInt32(4976);
                        }
                        break;
                    case 3:
                        if (text == EmbeddedStringReader.ReadString(21909))
                        {
                            lastDay = EmbeddedDataReader.ReadInt32(4940);
                        }
                        break;
                    case 4:
                        if (text == EmbeddedStringReader.ReadString(21914))
                        {
                            lastDay = EmbeddedDataReader.ReadInt32(4944);
                        }
                        break;
                    case 5:
                        if (text == EmbeddedStringReader.ReadString(21919))
                        {
                            lastDay = EmbeddedDataReader.ReadInt32(4948);
                        }
                        break;
                    case 6:
                        if (text == EmbeddedStringReader.ReadString(21924))
                        {
                            lastDay = EmbeddedDataReader.ReadInt32(4952);
                        }
                        break;
                    case 7:
                        if (text == EmbeddedStringReader.ReadString(21929))
                        {
                            lastDay = EmbeddedDataReader.ReadInt32(4956);
                        }
                        break;
                    case 8:
                        if (text == EmbeddedStringReader.ReadString(21934))
                        {
                            lastDay = EmbeddedDataReader.ReadInt32(4960);
                        }
                        break;
                    case 9:
                        if (text == EmbeddedStringReader.ReadString(21939))
                        {
                            lastDay = EmbeddedDataReader.ReadInt32(4964);
                        }
                        break;
                    case 0:
                        if (text == EmbeddedStringReader.ReadString(21944))
                        {
                            lastDay = EmbeddedDataReader.ReadInt32(4968);
                        }
                        break;
                }
            }

            // The list is cleared before refilling, so repeated calls do not append duplicates.
            dateCombo2.Items.Clear();
            // The upper bound is inclusive, so lastDay itself is listed.
            for (int day = EmbeddedDataReader.ReadInt32(4980); day <= lastDay; day += EmbeddedDataReader.ReadInt32(4988))
            {
                // Numbers below a stored threshold get the same stored prefix that
                // ValidateCodeEntry and ValidateDateEntry add to short typed values, so a typed
                // entry can match a listed item.
                if (day < EmbeddedDataReader.ReadInt32(4984))
                {
                    dateCombo2.Items.Add(EmbeddedStringReader.ReadString(13326) + day.ToString());
                }
                else
                {
                    dateCombo2.Items.Add(day.ToString());
                }
            }

            hairColorComboBox.Items.Clear();
            // Years run from the current year up to the current year plus a stored span,
            // inclusive. For example, a step of 1 and a span of 2 give Y, Y+1 and Y+2 when the
            // current year is Y.
            for (int year = DateTime.Now.Year; year <= DateTime.Now.Year + EmbeddedDataReader.ReadInt32(4996); year += EmbeddedDataReader.ReadInt32(4992))
            {
                hairColorComboBox.Items.Add(year.ToString());
            }
            // After both lists are rebuilt, focus goes to the day combo.
            dateCombo2.Focus();
        }

        /// <summary>
        /// Only moves focus to hairColorComboBox; no checking happens here.
        /// </summary>
        private void ValidateTimeSelection(object sender, EventArgs e)
        {
            hairColorComboBox.Focus();
        }

        /// <summary>
        /// Runs the same ResetExpiredForm that InitializeOnShown calls on first show.
        /// </summary>
        private void ReloadData(object sender, EventArgs e)
        {
            ResetExpiredForm();
        }

        /// <summary>
        /// Checks codeCombo's text against its items once a control has focus. Text that is not an
        /// integer makes int.Parse throw, and the catch clears the combo and refocuses it without a
        /// message.
        /// </summary>
        private void ValidateCodeEntry(object sender, EventArgs e)
        {
            if (ActiveControl == null)
            {
                return;
            }
            try
            {
                string text = codeCombo.Text;
                // The check acts only when FindStringExact's index equals a stored value. For any
                // other index the text is left as typed.
                if (codeCombo.FindStringExact(text) == EmbeddedDataReader.ReadInt32(5000))
                {
                    // Small numbers get the stored prefix and are looked up again. The message and
                    // clearing happen only if the prefixed text still gives that value.
                    if (int.Parse(codeCombo.Text) < EmbeddedDataReader.ReadInt32(5004))
                    {
                        codeCombo.Text = EmbeddedStringReader.ReadString(13326) + codeCombo.Text;
                        text = codeCombo.Text;
                        if (codeCombo.FindStringExact(text) == EmbeddedDataReader.ReadInt32(5008))
                        {
                            MessageBox.Show(EmbeddedStringReader.ReadString(21949) + text + EmbeddedStringReader.ReadString(21962), EmbeddedStringReader.ReadString(21985), (MessageBoxButtons)EmbeddedDataReader.ReadInt32(5012), (MessageBoxIcon)EmbeddedDataReader.ReadInt32(5016), (MessageBoxDefaultButton)EmbeddedDataReader.ReadInt32(5020));
                            codeCombo.Focus();
                            codeCombo.Text = "";
                        }
                    }
                    else
                    {
                        // Numbers at or above the threshold are reported, then cleared and
                        // refocused.
                        MessageBox.Show(EmbeddedStringReader.ReadString(21949) + text + EmbeddedStringReader.ReadString(21962), EmbeddedStringReader.ReadString(21985), (MessageBoxButtons)EmbeddedDataReader.ReadInt32(5024), (MessageBoxIcon)EmbeddedDataReader.ReadInt32(5028), (MessageBoxDefaultButton)EmbeddedDataReader.ReadInt32(5032));
                        codeCombo.Text = "";
                        codeCombo.Focus();
                    }
                }
            }
            catch
            {
                codeCombo.Text = "";
                codeCombo.Focus();
            }
        }

        /// <summary>
        /// Same pattern as ValidateCodeEntry for dateCombo2, but a prefixed value is not looked up
        /// again and the text is never cleared. Parse failures only refocus the combo.
        /// </summary>
        private void ValidateDateEntry(object sender, EventArgs e)
        {
            try
            {
                string text = dateCombo2.Text;
                if (dateCombo2.FindStringExact(text) == EmbeddedDataReader.ReadInt32(5036))
                {
                    if (int.Parse(dateCombo2.Text) < EmbeddedDataReader.ReadInt32(5040))
                    {
                        dateCombo2.Text = EmbeddedStringReader.ReadString(13326) + dateCombo2.Text;
                    }
                    else
                    {
                        MessageBox.Show(EmbeddedStringReader.ReadString(22016) + text + EmbeddedStringReader.ReadString(21962), EmbeddedStringReader.ReadString(21985), (MessageBoxButtons)EmbeddedDataReader.ReadInt32(5044), (MessageBoxIcon)EmbeddedDataReader.ReadInt32(5048), (MessageBoxDefaultButton)EmbeddedDataReader.ReadInt32(5052));
                        dateCombo2.Focus();
                    }
                }
            }
            catch
            {
                dateCombo2.Focus();
            }
        }

        /// <summary>
        /// Runs ResetExpiredForm while initialized is false. Whether later calls return early
        /// depends on the stored flag assigned next.
        /// </summary>
        private void InitializeOnShown(object sender, EventArgs e)
        {
            if (initialized)
            {
                return;
            }
            ResetExpiredForm();
            initialized = EmbeddedDataReader.ReadInt32(5056) != 0;
            // Read-only forms skip the year check and the color change.
            if (!isReadOnly)
            {
                try
                {
                    string text = hairColorComboBox.Text.Trim();
                    if (hairColorComboBox.FindStringExact(text) == EmbeddedDataReader.ReadInt32(5060))
                    {
                        MessageBox.Show(EmbeddedStringReader.ReadString(22025) + text + EmbeddedStringReader.ReadString(21962), EmbeddedStringReader.ReadString(21985), (MessageBoxButtons)EmbeddedDataReader.ReadInt32(5064), (MessageBoxIcon)EmbeddedDataReader.ReadInt32(5068), (MessageBoxDefaultButton)EmbeddedDataReader.ReadInt32(5072));
                        hairColorComboBox.Focus();
                    }
                    // The background is set whether or not the message was shown. Color.FromArgb
                    // throws ArgumentException for any component outside 0 to 255, and the catch
                    // then only refocuses the combo.
                    hairColorComboBox.BackColor = Color.FromArgb(EmbeddedDataReader.ReadInt32(5076), EmbeddedDataReader.ReadInt32(5080), EmbeddedDataReader.ReadInt32(5084));
                }
                catch
                {
                    hairColorComboBox.Focus();
                }
            }
        }

        /// <summary>
        /// Only moves focus to countryComboBox.
        /// </summary>
        private void ValidateIdSelector(object sender, EventArgs e)
        {
            countryComboBox.Focus();
        }

        /// <summary>
        /// Reads the trimmed text from the sender, which must be a ComboBoxEx, and looks it up in
        /// categoryCombo's items.
        /// </summary>
        private void ValidateCategory(object sender, EventArgs e)
        {
            string text = (sender as ComboBoxEx).Text.Trim();
            if (categoryCombo.FindStringExact(text) == EmbeddedDataReader.ReadInt32(5088))
            {
                MessageBox.Show(EmbeddedStringReader.ReadString(22036) + text + EmbeddedStringReader.ReadString(21962), EmbeddedStringReader.ReadString(21985), (MessageBoxButtons)EmbeddedDataReader.ReadInt32(5092), (MessageBoxIcon)EmbeddedDataReader.ReadInt32(5096), (MessageBoxDefaultButton)EmbeddedDataReader.ReadInt32(5100));
                categoryCombo.Focus();
            }
        }

        /// <summary>
        /// Acts only when countryComboBox shows the stored entry that PickNewVenue also checks.
        /// </summary>
        private void PickNewId(object sender, EventArgs e)
        {
            if (countryComboBox.Text == EmbeddedStringReader.ReadString(22073))
            {
                // The combo's top-left corner in screen coordinates is stored in idDialogPoint and
                // passed to the dialog as FormPoint.
                idDialogPoint = countryComboBox.PointToScreen(Point.Empty);
                IDTypeDialog dialog = new IDTypeDialog();
                try
                {
                    dialog.FormPoint = idDialogPoint;
                    dialog.ShowDialog();
                    // Enabled is set from two stored flags around Refresh, so the control is
                    // redrawn between the two states.
                    countryComboBox.Enabled = EmbeddedDataReader.ReadInt32(5104) != 0;
                    countryComboBox.Refresh();
                    countryComboBox.Enabled = EmbeddedDataReader.ReadInt32(5108) != 0;
                    // The dialog's newID replaces the text after the modal dialog closes. The
                    // finally block disposes the dialog even if any step throws.
                    countryComboBox.Text = dialog.newID;
                }
                finally
                {
                    if (dialog != null)
                    {
                        dialog.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors PickNewId for formComboBox, using EventDialog and its newVenue. The screen
        /// position is kept in dragOrigin.
        /// </summary>
        private void PickNewVenue(object sender, EventArgs e)
        {
            if (formComboBox.Text == EmbeddedStringReader.ReadString(22073))
            {
                dragOrigin = formComboBox.PointToScreen(Point.Empty);
                EventDialog dialog = new EventDialog();
                try
                {
                    dialog.FormPoint = dragOrigin;
                    dialog.ShowDialog();
                    formComboBox.Enabled = EmbeddedDataReader.ReadInt32(5112) != 0;
                    formComboBox.Refresh();
                    formComboBox.Enabled = EmbeddedDataReader.ReadInt32(5116) != 0;
                    formComboBox.Text = dialog.newVenue;
                }
                finally
                {
                    if (dialog != null)
                    {
                        dialog.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Only moves focus to notesBox.
        /// </summary>
        private void ValidateNotes(object sender, EventArgs e)
        {
            notesBox.Focus();
        }

        /// <summary>
        /// Visibility comes from a stored flag rather than from the sender or event arguments.
        /// </summary>
        private void SetDetailsPanelVisible(object sender, EventArgs e)
        {
            detailsPanel.Visible = EmbeddedDataReader.ReadInt32(5120) != 0;
        }
    }
}

/*
 * Handles the submit step of a WinForms acquisition form and reports which control has keyboard
 * focus. SubmitAcquisition works only when a text slice of phoneTextBox matches a record in
 * SearchDB. On a match, it builds a description string, writes the form fields into fixed rows of
 * AcquireDT, commits them, and sets the detail panels. On no match, it queues a red alert and
 * leaves the table as it was. An empty phoneTextBox resets the form instead, and
 * EnsureAcquireDateValid keeps dateAcquire holding a usable date.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TelvoLio.Controls;
using TelvoLio.Core;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;
using Singletons;
using Exception = System.Exception;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;

namespace TelvoLio.Acquire
{
    public partial class AcquireManUC : UserControl
    {
        #region GetFocus Methods

        /// <summary>
        /// Maps the handle from GetFocus to a WinForms control and returns its name. An unnamed
        /// control reports its grandparent's name, or its own empty name when it has no
        /// grandparent. Any failure while resolving the control, including when no managed control
        /// has focus, returns "Unknown".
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
        /// Uses the same focus lookup as GetFocusedControlText but returns a TabIndex. An unnamed
        /// control uses its grandparent's TabIndex with no null check, so a missing grandparent
        /// also ends in the catch and returns the stored fallback integer.
        /// </summary>
        private int GetFocusedControlCaret()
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
                return EmbeddedBlob.ReadInt32(11180);
            }
        }

        #endregion
       
        #region CheckForm

        /// <summary>
        /// Does nothing while flagSelected is set. Every return path before the table writes leaves
        /// AcquireDT untouched.
        /// </summary>
        private void SubmitAcquisition()
        {
            if (flagSelected) return;

            if (phoneTextBox.Text.Length != 0)
            {
                // Only a slice of the entered number is looked up; a text shorter than that slice
                // ends the submit without changes.
                if (phoneTextBox.Text.Length < EmbeddedBlob.ReadInt32(11016) + EmbeddedBlob.ReadInt32(11020)) return;
                if (SearchDB.RecordExists(dataAccess, phoneTextBox.Text.Substring(EmbeddedBlob.ReadInt32(11016), EmbeddedBlob.ReadInt32(11020))))
                {
                    string strBuilderInfo = string.Empty;
                    // The description is chosen by priority. First comes the firearmCombo2 row
                    // column when the combo's value equals the stored id. Next is barcodeTextBox
                    // when checkBoxConfirm is checked. Otherwise the text is composed from the
                    // dealer, address and buyer fields.
                    if ((int)firearmCombo2.SelectedValue == EmbeddedBlob.ReadInt32(11024))
                    {
                        // Reads from the bound DataTable at SelectedIndex, so it relies on the
                        // combo's item order matching the table's row order.
                        strBuilderInfo = ((DataTable)firearmCombo2.DataSource).Rows[firearmCombo2.SelectedIndex][ColumnNames.Get(2960)].ToString();
                    }
                    else if (checkBoxConfirm.Checked)
                    {
                        strBuilderInfo = barcodeTextBox.Text;
                    }
                    else
                    {
                        string strIssueStatement;
                        // Each field is trimmed, so " Acme " contributes "Acme". The action text
                        // and its separator are added only when actionComboBox holds non-blank
                        // text.
                        if (string.IsNullOrWhiteSpace(actionComboBox.Text))
                        {
                            string[] @select = { dealerNameTextBox.Text.Trim(), " ", addressTextBox.Text.Trim(), " ", buyerNameTextBox.Text.Trim() };
                            strIssueStatement = StringBuilderTools.Mashup(@select);

                        }
                        else
                        {
                            string[] @select = { dealerNameTextBox.Text.Trim(), " ", addressTextBox.Text.Trim(), " ", buyerNameTextBox.Text.Trim(), ColumnNames.Get(1199), actionComboBox.Text };
                            strIssueStatement = StringBuilderTools.Mashup(@select);

                        }
                        strBuilderInfo = strIssueStatement;
                    }

                    // Each value goes to a row index read from EmbeddedBlob and a column named by
                    // ColumnNames. AcquireDT must already contain every row these indices address.
                    AcquireDT.Rows[EmbeddedBlob.ReadInt32(11084)][ColumnNames.Get(24365)] = dateAcquire.Value;
                    AcquireDT.Rows[EmbeddedBlob.ReadInt32(11088)][ColumnNames.Get(27838)] = strBuilderInfo;
                    AcquireDT.Rows[EmbeddedBlob.ReadInt32(11092)][ColumnNames.Get(27890)] = nameTextBox.Text.Trim();
                    AcquireDT.Rows[EmbeddedBlob.ReadInt32(11096)][ColumnNames.Get(27861)] = addressTextBox2.Text.Trim();
                    AcquireDT.Rows[EmbeddedBlob.ReadInt32(11100)][ColumnNames.Get(27919)] = comboBoxCurrent.Text.Trim();
                    AcquireDT.Rows[EmbeddedBlob.ReadInt32(11104)][ColumnNames.Get(27942)] = categoryCombo2.Text.Trim();
                    AcquireDT.Rows[EmbeddedBlob.ReadInt32(11108)][ColumnNames.Get(27967)] = phoneTextBox.Text.Trim();
                    AcquireDT.Rows[EmbeddedBlob.ReadInt32(11112)][ColumnNames.Get(33699)] = fflNumberBox.Text.Trim();
                    AcquireDT.Rows[EmbeddedBlob.ReadInt32(11116)][ColumnNames.Get(33720)] = comboBoxSource.Text.Trim();
                    AcquireDT.Rows[EmbeddedBlob.ReadInt32(11120)][ColumnNames.Get(33743)] = recordId;

                    // Location and acquisition date are written only in edit mode, and only when
                    // saveButton shows the specific caption.
                    if (isEditMode)
                    {
                        if (saveButton.Text == ColumnNames.Get(33888))
                        {
                            AcquireDT.Rows[EmbeddedBlob.ReadInt32(11124)][ColumnNames.Get(29588)] = locationTextBox.Text.Trim();
                            AcquireDT.Rows[EmbeddedBlob.ReadInt32(11128)][ColumnNames.Get(33909)] = acquisitionDateInput.Value;
                        }
                    }

                    // AcceptChanges marks every row Unchanged, so DataTable change tracking no
                    // longer sees the writes above.
                    AcquireDT.AcceptChanges();
                    hasSellerPanel = EmbeddedBlob.ReadInt32(11132) != 0;

                    // With that caption, both panels follow isFormReady; otherwise each takes a
                    // stored on/off value.
                    if (saveButton.Text == ColumnNames.Get(33888))
                    {
                        detailsExpandablePanel.Expanded = isFormReady;
                        detailsPanel.Visible = isFormReady;
                    }
                    else
                    {
                        detailsExpandablePanel.Expanded = EmbeddedBlob.ReadInt32(11136) != 0;
                        detailsPanel.Visible = EmbeddedBlob.ReadInt32(11140) != 0;
                    }

                    // A ready form moves focus to serialNumberValidator; otherwise the method
                    // simply ends.
                    if (isFormReady)
                    {
                        serialNumberValidator.Focus();
                        return;
                    }
                }
                else
                {
                    // The alert quotes the same slice of the number that failed the lookup (the
                    // whole text when it is shorter than that slice), and nothing in the table is
                    // changed.
                    string strSlice = phoneTextBox.Text.Length < EmbeddedBlob.ReadInt32(11144) + EmbeddedBlob.ReadInt32(11148)
                        ? phoneTextBox.Text
                        : phoneTextBox.Text.Substring(EmbeddedBlob.ReadInt32(11144), EmbeddedBlob.ReadInt32(11148));
                    // The alert text places the slice between two stored text pieces. It is queued
                    // under alertSequence with two stored integers, shown in red at the top right,
                    // and displayed at once.
                    string strNotice = string.Concat(ColumnNames.Get(36073), strSlice, ColumnNames.Get(36094));
                    Messager.queueAlert(strNotice, alertSequence, EmbeddedBlob.ReadInt32(11152), EmbeddedBlob.ReadInt32(11156), eDesktopAlertColor.Red,
                        eAlertPosition.TopRight).Show();
                    return;
                }
            }
            else
            {
                // An empty phoneTextBox resets all controls and sets the seller and detail panel
                // flags from stored values.
                InitializeControls();
                hasSellerPanel = EmbeddedBlob.ReadInt32(11168) != 0;
                detailsPanel.Visible = EmbeddedBlob.ReadInt32(11172) != 0;
                detailsExpandablePanel.Expanded = EmbeddedBlob.ReadInt32(11176) != 0;
            }
        }
        
        /// <summary>
        /// Unless AppSettings.KeepAcquireDate is set, the date becomes the current time. The value
        /// is then converted to a string and parsed back under the current culture, and any value
        /// that fails to parse also falls back to the current time.
        /// </summary>
        private void EnsureAcquireDateValid()
        {
            if (!AppSettings.KeepAcquireDate) dateAcquire.Value = System.DateTime.Now;
            System.DateTime dtVal;
            if (!System.DateTime.TryParse(dateAcquire.Value.ToString(), out dtVal))
                dateAcquire.Value = System.DateTime.Now;

        }

        #endregion
    }
}

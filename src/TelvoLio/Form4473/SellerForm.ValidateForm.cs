/*
 * Validates the seller form's inputs and fills its buyer fields from stored records. ValidateForm
 * collects one message for each failed check, shows them all in one message box and returns a flag
 * built from looked-up constants. PopulateFieldsFromRows clears the inputs, resets Step and then
 * applies each profile row's record. PopulateFieldsFromRow applies one record on top of the
 * current state; both set one of three buyer text boxes and may raise Step. CaptureGridSelection
 * reads a record id from a grid's selected row and hands off to LoadSelectedRecord.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Dapper;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Events;
using DevComponents.Editors;
using DevComponents.Editors.DateTimeAdv;
using TelvoLio.Controls;
using Helpers;

namespace TelvoLio.Form4473
{
    public partial class SellerForm : OfficeForm
    {
        private bool ValidateForm()
        {
            List<string> sError = new List<string>();
            // Each non-empty buyer field (address, license, name) adds a looked-up weight to this
            // tally, and the first message is added only when the total comes out exactly zero.
            int iCheckError = IntConstants.Get(27528);

            if (buyerAddressTextBox.Text != "")
            {
                iCheckError = iCheckError + IntConstants.Get(27532);
            }

            if (buyerLicenseTextBox.Text != "")
            {
                iCheckError = iCheckError + IntConstants.Get(27536);
            }

            if (buyerNameTextBox.Text != "")
            {
                iCheckError = iCheckError + IntConstants.Get(27540);
            }

            if (iCheckError == 0)
            {
                sError.Add(StringResources.GetString(64427));
            }

            // The birth day, birth month and state boxes are checked only once alertShown is set;
            // otherwise blanks there pass.
            if (alertShown)
            {
                if (birthDayBox.Text == "" ||
                    birthMonthBox.Text == "" ||
                    stateCombo.Text == "")
                {
                    sError.Add(StringResources.GetString(64520));
                }
            }

            if (buyerIdTypeComboBox.Text == "" ||
                addressBox2.Text == "" ||
                baseComboBox.Text == "")
            {
                sError.Add(StringResources.GetString(64595));
            }

            // The message is added only when NoteBox and StatusBox are both blank or whitespace,
            // so text in either one satisfies this check.
            if (string.IsNullOrWhiteSpace(NoteBox.Text))
            {
                if (string.IsNullOrWhiteSpace(StatusBox.Text))
                {
                    sError.Add(StringResources.GetString(64727));
                }
            }

            // FindStringExact looks for an item whose text matches the typed seller exactly; when
            // its result equals the looked-up constant, the message names the typed text.
            if (sellerComboBox.FindStringExact(sellerComboBox.Text) == IntConstants.Get(27544))
            {
                sError.Add(string.Format(StringResources.GetString(64846), sellerComboBox.Text, Environment.NewLine));
            }

            // Every message gets the same resource prefix and suffix and all are joined into one
            // string, so the user sees every failure in a single box rather than one at a time.
            if (sError.Count > IntConstants.Get(27548))
            {
                string mShow = "";

                for (int i = IntConstants.Get(27552); i < sError.Count; i += IntConstants.Get(27556))
                {
                    mShow = mShow + StringResources.GetString(64992) + sError[i] + StringResources.GetString(65007);
                }

                MessageBox.Show(mShow);
                // The result comes from comparing looked-up constants with zero, one constant for
                // the failure path and another for the passing path.
                return IntConstants.Get(27560) != 0;
            }

            return IntConstants.Get(27564) != 0;
        }

        private void PopulateFieldsFromRows()
        {
            if (ProfileTable.Rows.Count > IntConstants.Get(27568))
            {
                // Clearing the inputs and resetting Step before the loop means each call rebuilds
                // the text boxes and Step from the rows alone.
                ClearInputs();
                Step = IntConstants.Get(27572);

                foreach (DataRow row in ProfileTable.Rows)
                {
                    // Each row's key column value, as a string, is passed to database.Select, and
                    // the returned lists are then indexed by looked-up positions.
                    List<string>[] import = database.Select(row[StringResources.GetString(9425)].ToString());

                    if (import[IntConstants.Get(27576)][IntConstants.Get(27580)] != string.Empty)
                    {
                        string value = import[IntConstants.Get(27584)][IntConstants.Get(27588)];

                        if (value == StringResources.GetString(30268))
                        {
                            // Text is written only when it differs, so a box that already holds
                            // the value is not reassigned.
                            if (buyerAddressTextBox.Text.ToString() != StringResources.GetString(11538))
                            {
                                buyerAddressTextBox.Text = StringResources.GetString(11538);
                            }
                        }
                        else if (value == StringResources.GetString(14911))
                        {
                            if (buyerLicenseTextBox.Text.ToString() != StringResources.GetString(11538))
                            {
                                buyerLicenseTextBox.Text = StringResources.GetString(11538);
                            }
                        }
                        else if (value == StringResources.GetString(30297))
                        {
                            if (buyerNameTextBox.Text.ToString() != StringResources.GetString(11538))
                            {
                                buyerNameTextBox.Text = StringResources.GetString(11538);
                            }
                        }

                        // A second cell of the record decides whether Step grows; each matching
                        // row adds one more increment, so Step tracks how many rows matched.
                        value = import[IntConstants.Get(27592)][IntConstants.Get(27596)];

                        if (value != StringResources.GetString(65012))
                        {
                            if (value == StringResources.GetString(63498))
                            {
                                Step += IntConstants.Get(27600);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies one record the same way the loop above does, but without clearing inputs or
        /// resetting Step, so any increment adds onto Step's current value.
        /// </summary>
        private void PopulateFieldsFromRow(List<string>[] import)
        {
            if (import[IntConstants.Get(27604)][IntConstants.Get(27608)] != string.Empty)
            {
                string value = import[IntConstants.Get(27612)][IntConstants.Get(27616)];

                if (value == StringResources.GetString(30268))
                {
                    if (buyerAddressTextBox.Text.ToString() != StringResources.GetString(11538))
                    {
                        buyerAddressTextBox.Text = StringResources.GetString(11538);
                    }
                }
                else if (value == StringResources.GetString(14911))
                {
                    if (buyerLicenseTextBox.Text.ToString() != StringResources.GetString(11538))
                    {
                        buyerLicenseTextBox.Text = StringResources.GetString(11538);
                    }
                }
                else if (value == StringResources.GetString(30297))
                {
                    if (buyerNameTextBox.Text.ToString() != StringResources.GetString(11538))
                    {
                        buyerNameTextBox.Text = StringResources.GetString(11538);
                    }
                }

                value = import[IntConstants.Get(27620)][IntConstants.Get(27624)];

                if (value != StringResources.GetString(65012))
                {
                    if (value == StringResources.GetString(63498))
                    {
                        Step += IntConstants.Get(27628);
                    }
                }
            }
        }

        private void CaptureGridSelection(DataGridViewX dgv)
        {
            try
            {
                // With no row selected this throws, and the empty catch leaves recordId and the
                // loaded record as they were.
                int iRow = dgv.SelectedRows[IntConstants.Get(27632)].Index;

                // A null or non-integer cell throws before recordId changes; if LoadSelectedRecord
                // throws instead, recordId keeps the new value and the error is swallowed.
                recordId = int.Parse(dgv.Rows[iRow].Cells[IntConstants.Get(27636)].Value.ToString());
                LoadSelectedRecord();
            }
            catch { }
        }
    }
}

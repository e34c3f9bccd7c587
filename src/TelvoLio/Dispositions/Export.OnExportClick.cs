/*
 * Event handlers and helpers for the Export control, working on firearmsGrid, a set of text boxes
 * and two shared fields, currentRecordId and alertElapsed. OnExportClick acts on one grid row
 * through a DataAccess instance, reloads records and reports the outcome as an alert from
 * AlertFactory.Call. OnConfirmClick asks for confirmation, passes currentRecordId to a DataAccess
 * call, then calls ResetForm, which clears the inputs, resets currentRecordId and reloads.
 * ValidateInputs collects one message per empty field and shows them together in one alert. Every
 * alert first adds a constant to alertElapsed, so each later alert starts from the updated total.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;
using App.Payments.Receipts;

#pragma warning disable CS8600, CS8601, CS8602, CS8604, CS8618, CS8625
namespace TelvoLio.Dispositions {
    public partial class Export : UserControl {
        #region Events
        /// <summary>
        /// Handles the export action for one grid row. Any exception in the row lookup, the cell
        /// reads or the data call is caught and shown in a message box, and the button state and
        /// row count are still refreshed afterwards.
        /// </summary>
        private void OnExportClick(object sender, EventArgs e) {
            try {
                // The row index is derived from firearmsGrid through the chained calls, and every
                // later cell read uses it.
                int rowIndex = SingletonHolder131.Invoke(InstanceHolder1354.Invoke(InstanceHolder083.Invoke(firearmsGrid), ConstantResolver.ReadInt32(22448)));
                string exportName = firearmsGrid.Rows[rowIndex].Cells[ConstantResolver.ReadInt32(22452)].Value.ToString();

                // Calling ToString on a cell whose Value is null throws, and the catch block below
                // reports it. An empty string instead takes the else branch.
                if (!string.IsNullOrEmpty(firearmsGrid.Rows[rowIndex].Cells[ConstantResolver.ReadInt32(22456)].Value.ToString())) {
                    using (DataAccess da = new DataAccess()) {
                        // The DataAccess call gets the value of the cell found by string key. Only
                        // a true result refreshes the grid, reloads and shows the alert that names
                        // the row.
                        if (SingletonHolder095.Invoke(da, DialogInfoFactory.Call(firearmsGrid.Rows[rowIndex].Cells[DefaultValues.GetString(40493)].Value))) {
                            BirchQuarry.Invoke(firearmsGrid);
                            // Reloads records for the current id so the grid reflects the change
                            // just made.
                            LoadRecords(currentRecordId);
                            alertElapsed += ConstantResolver.ReadInt32(22460);

                            AlertDisplay.Invoke(AlertFactory.Call(
                                DefaultValues.GetString(50858) + exportName + DefaultValues.GetString(50887),
                                alertElapsed,
                                ConstantResolver.ReadInt32(22464),
                                ConstantResolver.ReadInt32(22468),
                                (eDesktopAlertColor)ConstantResolver.ReadInt32(22472),
                                (eAlertPosition)ConstantResolver.ReadInt32(22476)));
                        }
                    }
                }
                else {
                    // This branch refreshes the grid and alerts without touching the database.
                    BirchQuarry.Invoke(firearmsGrid);
                    alertElapsed += ConstantResolver.ReadInt32(22480);

                    AlertDisplay.Invoke(AlertFactory.Call(
                        DefaultValues.GetString(50926),
                        alertElapsed,
                        ConstantResolver.ReadInt32(22484),
                        ConstantResolver.ReadInt32(22488),
                        (eDesktopAlertColor)ConstantResolver.ReadInt32(22492),
                        (eAlertPosition)ConstantResolver.ReadInt32(22496)));
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }

            // This runs after the try block whether or not it succeeded, so the button and count
            // always match the grid's current row count.
            exportButton.Enabled = firearmsGrid.Rows.Count > ConstantResolver.ReadInt32(22500);

            countBox.Text = firearmsGrid.Rows.Count.ToString();
        }
        /// <summary>
        /// Returns the erroredout flag. It starts from one constant and is replaced by another only
        /// when enough messages were collected, so its meaning comes from those two constants.
        /// </summary>
        private bool ValidateInputs() {
            var erroredout = ConstantResolver.ReadInt32(22504) != 0;
            var sErrors = new List<string>();

            // Equals(string.Empty) treats whitespace-only text as filled in.
            if (identifierTextBox.Text.Equals(string.Empty)) {
                sErrors.Add(DefaultValues.GetString(57676));
            }

            if (addressBox.Text.Equals(string.Empty)) {
                sErrors.Add(DefaultValues.GetString(62571));
            }

            // The address is split on a separator array built from constants. A matching part
            // count adds its own message, separate from the empty-address check.
            char[] separators = new char[ConstantResolver.ReadInt32(22508)];
            separators[ConstantResolver.ReadInt32(22512)] = (char)ConstantResolver.ReadInt32(22516);
            if (addressBox.Text.Split(separators).Length == ConstantResolver.ReadInt32(22520)) {
                sErrors.Add(DefaultValues.GetString(62600));
            }

            if (importerTextBox.Text.Equals(string.Empty)) {
                sErrors.Add(DefaultValues.GetString(6851));
            }

            if (amountBox.Text.Equals(string.Empty)) {
                sErrors.Add(DefaultValues.GetString(29592));
            }

            if (codeBox.Text.Equals(string.Empty)) {
                sErrors.Add(DefaultValues.GetString(62645));
            }

            if (dateBox.Text.Equals(string.Empty)) {
                sErrors.Add(DefaultValues.GetString(62668));
            }

            if (nameBox.Text.Equals(string.Empty)) {
                sErrors.Add(DefaultValues.GetString(62697));
            }

            if (sErrors.Count > ConstantResolver.ReadInt32(22524)) {
                string sErrs = DefaultValues.GetString(60077);

                // Each collected message is appended followed by the separator string, so the
                // alert text ends with a trailing separator.
                for (int cCount = ConstantResolver.ReadInt32(22528); cCount < sErrors.Count; cCount += ConstantResolver.ReadInt32(22532)) {
                    sErrs = sErrs + sErrors[cCount] + DefaultValues.GetString(1672);
                }

                alertElapsed += ConstantResolver.ReadInt32(22536);

                AlertDisplay.Invoke(AlertFactory.Call(
                    DefaultValues.GetString(31555) + sErrs,
                    alertElapsed,
                    ConstantResolver.ReadInt32(22540),
                    ConstantResolver.ReadInt32(22544),
                    (eDesktopAlertColor)ConstantResolver.ReadInt32(22548),
                    (eAlertPosition)ConstantResolver.ReadInt32(22552)));

                erroredout = ConstantResolver.ReadInt32(22556) != 0;
            }

            return erroredout;
        }
        /// <summary>
        /// Clears every input box, including caliberBox. The date input is set from
        /// DuneFactory.Call only when the settings lookup returns false.
        /// </summary>
        private void ResetForm(bool clearDate = true) {
            identifierTextBox.Text = string.Empty;
            addressBox.Text = string.Empty;
            importerTextBox.Text = string.Empty;
            caliberBox.Text = string.Empty;
            amountBox.Text = string.Empty;
            codeBox.Text = string.Empty;
            dateBox.Text = string.Empty;
            nameBox.Text = string.Empty;
            countBox.Text = DefaultValues.GetString(29814);

            using (var da = new DataAccess()) {
                if (!AmberGateway.Invoke(da, DefaultValues.GetString(52133), DefaultValues.GetString(52232))) {
                    BirchWaypoint.Invoke(dateInput, DuneFactory.Call());
                }
            }

            // currentRecordId is reset before LoadRecords so the reload uses the reset id and not
            // the previous record's.
            currentRecordId = ConstantResolver.ReadInt32(22560);
            LoadRecords(currentRecordId);
            GridRefresher.Invoke(firearmsGrid);
            Holder131.Invoke(identifierTextBox);
            exportButton.Enabled = ConstantResolver.ReadInt32(22564) != 0;
        }
        private void OnConfirmClick(object sender, EventArgs e) {
            // The dialog result is cast to int and compared with a constant. Any other result
            // leaves the record and the form unchanged.
            if ((int)InstanceHolder0063.Call(DefaultValues.GetString(62728), DefaultValues.GetString(34210), (MessageBoxButtons)ConstantResolver.ReadInt32(22568), (MessageBoxIcon)ConstantResolver.ReadInt32(22572), (MessageBoxDefaultButton)ConstantResolver.ReadInt32(22576)) == ConstantResolver.ReadInt32(22580)) {
                using (var da = new DataAccess()) {
                    // The DataAccess call is skipped when currentRecordId equals the constant used
                    // as its reset value in ResetForm.
                    if (currentRecordId != ConstantResolver.ReadInt32(22584)) {
                        InstanceHolder0052.Invoke(da, currentRecordId);
                    }
                }

                // ResetForm runs after the using block has disposed this DataAccess, and it opens
                // its own instance.
                ResetForm(ConstantResolver.ReadInt32(22588) != 0);
            }
        }
        #endregion
    }
}

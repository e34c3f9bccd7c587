/*
 * Handles keyboard focus movement between the firearm combo boxes, builds a vendor bill through
 * the QBBill dialog and reports the outcome, and shows or hides the bill buttons. The bill step
 * and the button step both depend on sourceTable. GenerateVendorBill only acts when firearmCombo2
 * has selected value 4. alertSequence is shared state that gives each desktop alert its own id.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Dapper;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using Excel;
using DevComponents.DotNetBar.SuperGrid.Style;
using System.Runtime.CompilerServices;
using TelvoLio.Properties;
using System.Windows.Forms.VisualStyles;
using TelvoLio.QBAcquire;

namespace TelvoLio.Acquire
{
    public partial class AcquireManUC : UserControl
    {
        private void OnFirearmKeyDown(object sender, KeyEventArgs e)
        {
            ComboBoxFirearms cbf = sender as ComboBoxFirearms;
            string selected = Text;
            // The empty catch below absorbs any exception raised here, including one from a sender
            // that is not a ComboBoxFirearms (cbf is then null), so a failure just leaves focus
            // where it was.
            try
            {

                if (e.KeyCode == Keys.Delete)
                {
                    // Marking the key handled and suppressed keeps Delete from editing the combo's
                    // text, so the key only moves focus.
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    FFLUtil.setButtonToDefaultFont(this, selected);
                    string addLabel = cbf.Text;
                    if (addLabel != null)
                    {
                        // The combo's current text chooses the next control to focus. Text
                        // matching no case leaves focus unchanged.
                        switch (addLabel)
                        {
                            case "COLT":
                                calibreCombo.Focus();
                                break;
                            case "ROCK":
                                categoryCombo.Focus();
                                break;
                            case "COLD":
                                caliberComboBox.Focus();
                                break;
                            case "SUBDY":
                                actionComboBox3.Focus();
                                break;
                            case "1805":
                                actionCombo.Focus();
                                break;
                            case "COLN":
                                caliberCombo.Focus();
                                break;
                            case "SEVEN":
                                // In edit mode, focus goes to the seventh firearm combo. Otherwise
                                // it skips straight to the add button.
                                if (isEditMode)
                                {
                                    comboSeventhFirearm.Focus();
                                }
                                else
                                {
                                    buttonAddFirearm.Focus();
                                }
                                break;
                            case "ADD":
                                buttonAddFirearm.Focus();
                                break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            } // end try

        }

        /// <summary>
        /// Reads a price from the selected row of firearmCombo2's table, opens QBBill modally with
        /// it, then shows one of three 20-second alerts: bill added, bill failed, or no bill
        /// generated.
        /// </summary>
        private void GenerateVendorBill()
        {
            int flatFee = 0;
            if ((int)firearmCombo2.SelectedValue == 4)
            {

                DataRow flatFeeRow;
                try
                {
                    // Rows.Find throws when the table has no primary key, and the method then
                    // returns without opening the dialog. A value with no matching row returns
                    // null instead.
                    flatFeeRow = ((DataTable)firearmCombo2.DataSource).Rows.Find(firearmCombo2.SelectedValue);
                }
                catch
                {
                    return;
                }
                try
                {
                    // A null row, a DBNull price or a non-numeric price makes this throw, so
                    // flatFee falls back to 5000. For example, a missing row gives a bill built
                    // with 5000.
                    flatFee = Convert.ToInt32(flatFeeRow["price"]);
                }
                catch (Exception)
                {
                    flatFee = 5000;
                }
                QBBill qb = new QBBill((DataTable)firearmCombo2.DataSource, sourceTable, descriptionTextBox.Text, flatFee);
                try
                {
                    DialogResult dr = qb.ShowDialog();

                    // genBill and qbSuccess are read after the dialog closes but before the
                    // finally block disposes it.
                    if (qb.genBill)
                    {

                        if (qb.qbSuccess)
                        {
                            string generatedOne = "Bill Added to QuickBooks. (Vendor - " + qb.textBoxXVendor.Text;
                            // The counter is bumped before every alert so each alert gets a
                            // distinct id.
                            alertSequence += 1;
                            DesktopAlert.Show(generatedOne, alertSequence, 20000, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Green, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight);
                        }
                        else
                        {
                            string generatedOne = "Bill Failed. (Vendor - " + qb.textBoxXVendor.Text + Environment.NewLine;
                            alertSequence += 1;
                            DesktopAlert.Show(generatedOne, alertSequence, 20000, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Yellow, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight);


                        }
                    }
                    else
                    {
                        string generatedOne = "No Bill Added. (Vendor - " + qb.textBoxXVendor.Text + Environment.NewLine;
                        alertSequence += 1;
                        DesktopAlert.Show(generatedOne, alertSequence, 20000, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Yellow, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight);

                    }
                }
                finally
                {
                    // Disposing in finally releases the dialog even if building or showing an
                    // alert throws.
                    qb.Dispose();
                }
            }
        }

        private void UpdateButtonStates()
        {
            if (sourceTable == null)
            {
                buttonGenerateBill.Visible = false;
                buttonViewBills.Visible = false;
            }
            else
            {
                // In trial mode, both buttons show only while the row count is at most TEST_AMT.
                // If TEST_AMT were 10, 10 rows would show them and 11 would hide them.
                if (FFLUtil.isTrial())
                {
                    if (sourceTable.Rows.Count > FFLConstant.TEST_AMT)
                    {
                        buttonGenerateBill.Visible = false;
                        buttonViewBills.Visible = false;
                    }
                    else
                    {
                        buttonGenerateBill.Visible = true;
                        buttonViewBills.Visible = true;
                    }
                }
                else if ((sourceTable.Rows.Count > numericFirearms.Value))
                {
                    buttonGenerateBill.Visible = true;
                }
                else
                {
                    buttonGenerateBill.Visible = true;
                }
            }
        }
    }
}

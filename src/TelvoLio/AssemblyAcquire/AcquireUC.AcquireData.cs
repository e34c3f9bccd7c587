/*
 * Copies the selected grid row of acquireTable3 into the editor controls, archives that record and
 * reloads the grid. It also checks the required editor fields and raises a desktop alert listing
 * the empty ones, stamps the acquisition date onto the acquire data and saves it, and reports the
 * name or tab index of the control with input focus. The methods share the assembliesGrid, its
 * backing acquireTable3, the acquisitionLog store, assemblyId and the accumulatedTotal counter.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DataAccess;

namespace TelvoLio.AssemblyAcquire
{
    public partial class AcquireUC : UserControl
    {
        /// <summary>
        /// Every field is read through the grid's selected-row index into acquireTable3. This only
        /// works while the grid still shows that table, so the copying must happen before
        /// LoadAcquireTable swaps in a fresh table. Any failure, such as no selected row, is
        /// swallowed by the empty catch, and the remaining steps are skipped.
        /// </summary>
        private void InitializeAcquireData()
        {
            try
            {
                serialNumberValidator.Text = acquireTable3.Rows[assembliesGrid.SelectedRows[ConfigValues.GetInt(52820)].Index][ResourceStrings.GetString(9692)].ToString();
                firstFirearmBox.Text = acquireTable3.Rows[assembliesGrid.SelectedRows[ConfigValues.GetInt(52824)].Index][ResourceStrings.GetString(9788)].ToString();
                modelCombo.Text = acquireTable3.Rows[assembliesGrid.SelectedRows[ConfigValues.GetInt(52828)].Index][ResourceStrings.GetString(9639)].ToString();
                fifthFirearmCombo.Text = acquireTable3.Rows[assembliesGrid.SelectedRows[ConfigValues.GetInt(52832)].Index][ResourceStrings.GetString(9664)].ToString();
                eighthFirearmBox.Text = acquireTable3.Rows[assembliesGrid.SelectedRows[ConfigValues.GetInt(52836)].Index][ResourceStrings.GetString(150909)].ToString();
                finishCombo.Text = acquireTable3.Rows[assembliesGrid.SelectedRows[ConfigValues.GetInt(52840)].Index][ResourceStrings.GetString(9681)].ToString();
                barrelCombo.Text = acquireTable3.Rows[assembliesGrid.SelectedRows[ConfigValues.GetInt(52844)].Index][ResourceStrings.GetString(9717)].ToString();
                calibreCombo.Text = acquireTable3.Rows[assembliesGrid.SelectedRows[ConfigValues.GetInt(52848)].Index][ResourceStrings.GetString(9740)].ToString();
                fifthFirearmBox.Text = acquireTable3.Rows[assembliesGrid.SelectedRows[ConfigValues.GetInt(52852)].Index][ResourceStrings.GetString(9765)].ToString();
                buttonAddFirearm.Enabled = ConfigValues.GetInt(52856) != 0;

                // The record id comes from a cell of the grid row rather than from acquireTable3.
                // It is parsed from its string form, so a non-numeric cell throws into the catch.
                int selectedIndex = assembliesGrid.SelectedRows[ConfigValues.GetInt(52860)].Index;
                acquisitionLog.ArchiveRecord(Convert.ToInt32(assembliesGrid.Rows[selectedIndex].Cells[ConfigValues.GetInt(52864)].Value.ToString()));

                // The reload follows the archive call, so the grid and the assembly-number box are
                // refreshed only after the record has been archived.
                LoadAcquireTable();
                acquiredSummaryBox.Text = GetNextAssemblyNumber();
                serialNumberValidator.Focus();
            }
            catch { }
        }

        /// <summary>
        /// A true result means the alert was shown and the input was rejected. When
        /// fifthFirearmCombo has a value, eighthFirearmBox becomes required as well.
        /// </summary>
        private bool ValidateAndAlert()
        {
            List<string> errorsList = new List<string>();

            if (modelCombo.Text == string.Empty) { errorsList.Add(ResourceStrings.GetString(39097)); }
            if (finishCombo.Text == string.Empty) { errorsList.Add(ResourceStrings.GetString(39139)); }

            if (fifthFirearmCombo.Text != string.Empty)
            {
                if (eighthFirearmBox.Text == string.Empty)
                {
                    errorsList.Add(ResourceStrings.GetString(152044));
                }
            }
            if (barrelCombo.Text == string.Empty) { errorsList.Add(ResourceStrings.GetString(39150)); }
            if (calibreCombo.Text == string.Empty) { errorsList.Add(ResourceStrings.GetString(46858)); }
            // The error list is joined only when its count exceeds a configured threshold. Each
            // message is followed by a separator string. The loop's start index and step are also
            // taken from configuration.
            if (errorsList.Count > ConfigValues.GetInt(52868))
            {
                string strError;
                strError = ResourceStrings.GetString(82462);
                int ii = ConfigValues.GetInt(52872);
                while (ii < errorsList.Count)
                {
                    strError = string.Concat(strError, errorsList[ii], ResourceStrings.GetString(1602));
                    ii += ConfigValues.GetInt(52876);
                }
                // accumulatedTotal grows on every rejected validation and is passed into the alert
                // it creates.
                accumulatedTotal += ConfigValues.GetInt(52880);

                DesktopAlertService.Show(DesktopAlertService.Create(string.Concat(ResourceStrings.GetString(82527), strError), accumulatedTotal, ConfigValues.GetInt(52884), ConfigValues.GetInt(52888), (eDesktopAlertColor)ConfigValues.GetInt(52892), (eAlertPosition)ConfigValues.GetInt(52896)));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Derives the number from the row count of the grid's bound table, so three rows give "3".
        /// A missing table, or a data source that is not a DataTable and so fails the cast, returns
        /// the same fallback string.
        /// </summary>
        private string GetNextAssemblyNumber()
        {
            try
            {
                DataTable dtName = (DataTable)assembliesGrid.DataSource;

                if (dtName != null)
                {
                    int rowCount = dtName.Rows.Count;
                    return rowCount.ToString();
                }
                return ResourceStrings.GetString(141537);
            }
            catch
            {
                return ResourceStrings.GetString(141537);
            }
        }

        private void LoadAcquireTable()
        {
            string strSel = ResourceStrings.GetString(152081);
            // Replaces acquireTable3 with a fresh page from acquisitionLog for the current
            // assemblyId, then rebinds the grid to it.
            acquireTable3 = acquisitionLog.FillPagedTable(strSel, assemblyId, ConfigValues.GetInt(52908), "", "", ConfigValues.GetInt(52912) != 0);
            assembliesGrid.DataSource = acquireTable3;
        }

        private string GetSelectedFirearm()
        {
            string strSelected = string.Empty;
            if (comboFirearms.Text != string.Empty)
            {
                strSelected = comboFirearms.Text;
            }
            return strSelected;
        }

        /// <summary>
        /// Despite the name, this handler shows nothing. When the grid holds enough rows, it writes
        /// dateAcquire's value into one row of the acquire data and saves that data for assemblyId.
        /// </summary>
        private void ShowAcquireAlert(object sender, EventArgs e)
        {
            if (assembliesGrid.RowCount > ConfigValues.GetInt(52916))
            {
                GetAcquireDataTable().Rows[ConfigValues.GetInt(52920)][ResourceStrings.GetString(13678)] = dateAcquire.Value;
                acquisitionLog.SaveRecords(GetAcquireDataTable(), assemblyId);
            }
        }

        /// <summary>
        /// An unnamed focused control is treated as part of a composite control, and the name of
        /// its grandparent is reported instead. If nothing has focus, or any lookup fails, the
        /// catch returns a fallback string.
        /// </summary>
        private string GetFocusedControlText()
        {
            try
            {
                Control focusedControl = null;
                IntPtr focusedHandle = GetFocus();
                if (focusedHandle != IntPtr.Zero)
                {
                    focusedControl = Control.FromHandle(focusedHandle);
                }
                if (focusedControl.Name.Length == 0)
                {
                    return focusedControl.Parent.Parent.Name;
                }
                return focusedControl.Name;
            }
            catch
            {
                return ResourceStrings.GetString(152621);
            }
        }

        /// <summary>
        /// Uses the same focus lookup and grandparent rule as GetFocusedControlText, but reports a
        /// TabIndex. On failure it falls back to a configured value.
        /// </summary>
        private int GetFocusedControlIndex()
        {
            try
            {
                Control focusedControl = null;
                IntPtr focusedHandle = GetFocus();
                if (focusedHandle != IntPtr.Zero)
                {
                    focusedControl = Control.FromHandle(focusedHandle);
                }
                if (focusedControl.Name.Length == 0)
                {
                    return focusedControl.Parent.Parent.TabIndex;
                }
                return focusedControl.TabIndex;
            }
            catch
            {
                return ConfigValues.GetInt(52924);
            }
        }
    }
}

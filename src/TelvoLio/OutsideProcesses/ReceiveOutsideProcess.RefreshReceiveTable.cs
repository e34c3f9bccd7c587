/*
 * Loads data through receiveAdapter into the form's tables and shows the owners results in
 * RecordGrid, selecting a row when enough rows come back. RefreshReceiveTable reloads
 * HistoryTable, adds one new row per row of a paged query, filling it from config values, the
 * source row and the combo text, and then bulk-copies the table through the adapter. The loading
 * and clearing methods replace or empty OwnersTable, so RecordGrid is rebound after each swap.
 * BuildInputSummary narrows the current OwnersTable view from the footer text boxes without
 * another query. ShowScanWindow either activates an open scan form or opens a new one and closes
 * this form.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DataAccess;

namespace TelvoLio.OutsideProcesses
{
    public partial class ReceiveOutsideProcess : OfficeForm
    {
        #region Methods

        private void RefreshReceiveTable()
        {
            // The old table is cleared and disposed before the adapter returns a fresh one, so
            // rows added below go into a newly filled table and do not pile up across refreshes.
            HistoryTable.Clear();
            HistoryTable.Dispose();
            HistoryTable = receiveAdapter.FillTableCopied(ConfigValues.GetInt(6500) != 0, ResourceStrings.Get(45971));
            HistoryTable.TableName = ResourceStrings.Get(46024);
            DataTable dtFound = receiveAdapter.FillPagedTable(ResourceStrings.Get(46065), Mode, ConfigValues.GetInt(6504), "", "", ConfigValues.GetInt(6508) != 0);
            // Rows are copied only when the paged result has more rows than the configured
            // threshold; otherwise the reloaded table is bulk-copied with nothing added.
            if (dtFound.Rows.Count > ConfigValues.GetInt(6512))
            {
                DataRow drNew;
                foreach (DataRow drSource in dtFound.Rows)
                {
                    drNew = HistoryTable.NewRow();
                    drNew[ResourceStrings.Get(7472)] = ConfigValues.GetInt(6516);
                    // The source row's value under this column name is converted to int and stored
                    // under a different column of the new row.
                    drNew[ResourceStrings.Get(5717)] = Convert.ToInt32(drSource[ResourceStrings.Get(7472)]);
                    drNew[ResourceStrings.Get(5738)] = ConfigValues.GetInt(6520);
                    drNew[ResourceStrings.Get(5757)] = drSource[ResourceStrings.Get(45784)].ToString();
                    // The combo text is read at refresh time, so every row added in one refresh
                    // gets the same value.
                    drNew[ResourceStrings.Get(5780)] = OspComboBox.Text;
                    drNew[ResourceStrings.Get(5791)] = drSource[ResourceStrings.Get(13678)].ToString();
                    drNew[ResourceStrings.Get(10052)] = ConfigValues.GetInt(6524) != 0;
                    HistoryTable.Rows.Add(drNew);
                }
            }
            // This runs even when no rows were added, sending the whole reloaded HistoryTable
            // through the adapter.
            receiveAdapter.BulkCopyTable(HistoryTable);
        }

        private void ConfigureLookupTable()
        {
            ItemsTable.Clear();
            ItemsTable.Dispose();
            // ItemsTable is replaced the same way as HistoryTable; LinksTable.Reset drops its rows
            // and columns, so its schema is rebuilt here with a single int column.
            ItemsTable = receiveAdapter.FillTableCopied(ConfigValues.GetInt(6528) != 0, ResourceStrings.Get(46229));
            ItemsTable.TableName = ResourceStrings.Get(46274);
            LinksTable.Reset();
            LinksTable.Columns.Add(ResourceStrings.Get(7472), typeof(int));
        }

        private void RefreshResults()
        {
            SqlDataAccess gateway = receiveAdapter;
            string searchText = HeaderText + ResourceStrings.Get(43949);
            int pageStart = ConfigValues.GetInt(6532);
            int pageSize = ConfigValues.GetInt(6536);
            string filter = string.Empty;
            DataTable dtResults;
            DateTime selectedDate = dateInput.Value;
            dtResults = gateway.FillPagedTable(searchText, pageStart, pageSize, filter, selectedDate.ToString(), ConfigValues.GetInt(6540) != 0);
            // The grid is rebound only when the row count changes; a result with the same count as
            // OwnersTable is dropped and the grid keeps its current rows.
            if (dtResults.Rows.Count != OwnersTable.Rows.Count)
            {
                OwnersTable = dtResults;
                RecordGrid.DataSource = OwnersTable;
                RecordGrid.Refresh();
                // A configured row index is selected or deselected only when the grid has more
                // rows than the configured count.
                if (RecordGrid.RowCount > ConfigValues.GetInt(6544))
                {
                    RecordGrid.Rows[ConfigValues.GetInt(6548)].Selected = ConfigValues.GetInt(6552) != 0;
                }
            }
        }

        private void RefreshFilteredResults(string vStringJobno, string vStringPartnumber, string vStringRev)
        {
            OwnersTable.Clear();
            OwnersTable.Dispose();
            // Unlike RefreshResults, this always replaces and rebinds OwnersTable, passing the
            // part number and revision as the two string filter arguments of the paged query.
            OwnersTable = receiveAdapter.FillPagedTable(vStringJobno, ConfigValues.GetInt(6556), ConfigValues.GetInt(6560), vStringPartnumber, vStringRev, ConfigValues.GetInt(6564) != 0);

            RecordGrid.DataSource = OwnersTable;
            RecordGrid.Refresh();

            if (RecordGrid.RowCount > ConfigValues.GetInt(6568))
            {
                RecordGrid.Rows[ConfigValues.GetInt(6572)].Selected = ConfigValues.GetInt(6576) != 0;
            }
        }

        private void ClearResultsIfAny()
        {
            // Clearing happens only when the table has more rows than the configured count; the
            // same table object is then rebound so the grid shows it empty.
            if (OwnersTable.Rows.Count > ConfigValues.GetInt(6580))
            {
                OwnersTable.Clear();
                OwnersTable.Dispose();
                RecordGrid.DataSource = OwnersTable;
                RecordGrid.Refresh();
            }
        }

        #endregion
        #region Events
        private void OnRefreshClick(object sender, EventArgs e)
        {
            RefreshResults();
        }

        private void BuildInputSummary(object sender, EventArgs e)
        {
            // Which format a box gets depends on whether filterCount is zero at that point; after
            // each appended clause the counter grows by a configured step.
            int filterCount = ConfigValues.GetInt(6584);
            StringBuilder sbFilter = new StringBuilder();
            foreach (Control any in FooterLayout.Controls)
            {
                if (any is TextBoxBase)
                {
                    if (!string.IsNullOrEmpty(any.Text))
                    {
                        if (filterCount == 0)
                        {
                            // The box name is placed into the filter as it is, so the names must
                            // match columns of OwnersTable; the typed text has its quotes doubled.
                            sbFilter.Append(string.Format(ResourceStrings.Get(39856), any.Name, any.Text.Replace("'", "''")));
                            filterCount += ConfigValues.GetInt(6588);
                        }
                        else
                        {
                            sbFilter.Append(string.Format(ResourceStrings.Get(39889), any.Name, any.Text.Replace("'", "''")));
                            filterCount += ConfigValues.GetInt(6592);
                        }
                    }
                }
            }
            // The filter applies only to DefaultView, so OwnersTable keeps all its rows, and an
            // empty builder removes any earlier filter.
            OwnersTable.DefaultView.RowFilter = sbFilter.ToString();
        }

        private void ClearTextBox(object sender, EventArgs e)
        {
            (sender as TextBoxBase).Text = string.Empty;
        }

        private void ClearAllTextBoxes(object sender, EventArgs e)
        {
            // Only TextBoxBase controls placed directly in FooterLayout are cleared; controls
            // nested deeper are not visited.
            foreach (Control any in FooterLayout.Controls)
            {
                if (any is TextBoxBase)
                {
                    any.Text = string.Empty;
                }
            }
        }

        private void ShowScanWindow(object sender, EventArgs e)
        {
            // When a scan form is already open it is activated and this form stays open; otherwise
            // a new one opens under the same MDI parent and this form closes.
            foreach (Form openForm in Application.OpenForms)
            {
                if (openForm.GetType() == typeof(ReceiveOutsideProcessScan))
                {
                    openForm.Activate();
                    return;
                }
            }
            ReceiveOutsideProcessScan scanForm = new ReceiveOutsideProcessScan(SingletonHolder0252.Call());
            scanForm.MdiParent = this.MdiParent;
            // The window state is a configured integer cast to FormWindowState.
            scanForm.WindowState = (FormWindowState)ConfigValues.GetInt(6596);
            scanForm.Show();
            this.Close();
        }

        #endregion

        #region Windows_Form_Designer_generated_code
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, before the base form
            // does its own cleanup.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion Windows_Form_Designer_generated_code
    }
}

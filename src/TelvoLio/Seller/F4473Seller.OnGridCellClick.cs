/*
 * Handles clicks on the seller form's grids. A click on a data row loads that row's form record
 * into shared fields (SelectedFirearmId, currentForm, statusModel and, when GeneratePdf is set,
 * TransferRecord). Depending on the handler, it then either clears two of the grids' selections or
 * moves the wizard to a page chosen by the grid's Name and GeneratePdf. Mouse down clears all
 * three grids' selections and starts refreshTimer, and the cell-click handlers stop it again.
 * LoadTempFirearmGrid needs currentForm already loaded and builds its notes from the report grid.
 */
using TelvoLio.Models;
using System;
using System.Data;
using System.Xml.XPath;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Linq;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.Seller
{
    public partial class F4473Seller : OfficeForm
    {
        private void OnGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the column header arrive with RowIndex -1 and have no record behind them,
            // so they are ignored.
            if (e.RowIndex == -1) return;

            refreshTimer.Stop();
            ProgressTimer.Start();
            // FirearmGrid is the grid that raised the event; if sender is not a DataGridViewX it
            // becomes null, the next call throws, and the catch below shows the message.
            FirearmGrid = sender as DataGridViewX;
            try
            {
                LoadFirearmDetails(FirearmGrid);
                NavigationPage.NextButtonEnabled = eWizardButtonState.True;

                var text = FirearmGrid.Name;

                // Depending on the clicked grid's Name, two of the three grids have their
                // selection cleared, so at most one of them keeps a highlighted row.
                if (text == "1234")
                {
                    BuyerGrid.ClearSelection();
                    ProductGrid.ClearSelection();
                }
                else if (text == "5678")
                {
                    TransfereeGrid.ClearSelection();
                    ProductGrid.ClearSelection();
                }
                else if (text == "91011")
                {
                    TransfereeGrid.ClearSelection();
                    BuyerGrid.ClearSelection();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        private void OnWizardGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) return;

            refreshTimer.Stop();
            FirearmGrid = sender as DataGridViewX;
            try
            {
                LoadFirearmDetails(FirearmGrid);
                var text = FirearmGrid.Name;

                if (text == "1234")
                {
                    wizard.SelectedPageIndex = 2;
                }
                else if (text == "5678")
                {
                    // GeneratePdf moves the target one page further, so this grid goes to page 4
                    // instead of 3.
                    wizard.SelectedPageIndex = GeneratePdf ? 4 : 3;
                }
                else if (text == "91011")
                {
                    // statusModel was just loaded by LoadFirearmDetails, so the status is set to 1
                    // on that record before SaveRecord runs and the wizard moves on.
                    statusModel.Status = 1;
                    SaveRecord();
                    wizard.SelectedPageIndex = GeneratePdf ? 6 : 5;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// CellMouseDown is raised before CellClick, so the timer started here is stopped by the
        /// click handlers once a row is clicked.
        /// </summary>
        private void OnGridCellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            LastClickRow = 0;
            LastClickColumn = 0;
            LastClickButton = 0;
            BuyerGrid.ClearSelection();
            TransfereeGrid.ClearSelection();
            ProductGrid.ClearSelection();

            refreshTimer.Start();
        }

        private void LoadFirearmDetails(DataGridViewX DGV)
        {
            try
            {
                // Only the first selected row is used; with no selection this index throws
                // ArgumentOutOfRangeException, which the catch turns into a quiet return that
                // leaves the earlier fields unchanged.
                var index = DGV.SelectedRows[0].Index;
                // Cell 0 must hold a boxed int, or the cast throws and the exception reaches the
                // caller's catch.
                SelectedFirearmId = (int)DGV.Rows[index].Cells[0].Value;

                using (DataAccess DataAccess = Database.GetDataAccess())
                {
                    currentForm = Globals.RetrieveFormF4473(DataAccess, SelectedFirearmId);
                    // When no form is found, currentForm becomes null, and statusModel and the
                    // page descriptions keep their previous values.
                    if (currentForm != null)
                    {
                        statusModel = DatabaseAccess.GetStatus(DataAccess, currentForm.TransferID);
                        ReviewPage.PageDescription = "@ " + currentForm.FFLFirstName + ' ' + currentForm.FFLLastName + ' ' + currentForm.FFLTitle;
                        DescriptionPage.PageDescription = "This is Buyer Information for " + currentForm.FFLFirstName + ' ' + currentForm.FFLLastName + ' ' + currentForm.FFLTitle;

                        if (GeneratePdf)
                        {
                            // TransferRecord is reloaded only when GeneratePdf is set.
                            TransferRecord = DatabaseAccess.GetCT4473(DataAccess, currentForm.TransferID);
                            if (TransferRecord != null)
                            {
                                TransferPage.PageDescription = "Collector Type Information for " + currentForm.FFLFirstName + ' ' + currentForm.FFLLastName + ' ' + currentForm.FFLTitle;
                            }
                        }
                    }
                }
            }
            catch (ArgumentOutOfRangeException) { return; }
        }

        private void LoadTempFirearmGrid()
        {
            using (var DataAccess = Database.GetDataAccess())
            {
                // Uses currentForm.TransferID, so LoadFirearmDetails must have found a form first.
                tempFirearms = DatabaseAccess.GetTempFirearms(DataAccess, currentForm.TransferID);
                ReportGrid.DataSource = tempFirearms;
            }
            string Notes;
            // Column 10 holds the sequence and column 11 the transfer ID; rows with a sequence of
            // 0 or less are skipped, so rows with sequences 2 and 0 give the single line "SEQ:2
            // Notes: …".
            NameTextBox.Text = Notes = string.Join("\n", from NFAList in ReportGrid.Rows.Cast<DataGridViewRow>()
                                                         let NFASeq = Convert.ToInt32(NFAList.Cells[10].Value)
                                                         let TransferID = Convert.ToString(NFAList.Cells[11].Value)
                                                         where NFASeq > 0
                                                         select "SEQ:" + NFASeq + " Notes: " + Checker.CheckForNFA(TransferID, NFASeq));

            currentForm.Notes = Notes;
            // Resetting the current cell and the selection leaves the rebound grid with no row
            // highlighted.
            ReportGrid.CurrentCell = null;
            ReportGrid.ClearSelection();
        }
    }
}

/*
 * Filters an accounts grid from the text boxes in a layout panel, writes a clicked row back
 * through the database connection, and resizes one panel column to suit the grid's vertical scroll
 * bar. RefreshMappings builds a filter string, stores it in customerFilter and applies it to the
 * table's default view, then calls AdjustLayout. The load and toggle handlers call
 * RefreshMappings. The reset handler clears the boxes and resizes the column.
 */
using DevComponents.DotNetBar;
using Singletons;
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace TelvoLio.QBMappings {
    public partial class ManageQBMappings:OfficeForm
    {
        private void GridCellClicked(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks in this column are ignored before any other test runs.
            if (e.ColumnIndex == IntConstants.GetIndex(10004))
                return;
            if (e.ColumnIndex == 0 || e.ColumnIndex == IntConstants.GetIndex(10008))
            {
                // A header cell click has row index -1, so there is no data row to read.
                if (e.RowIndex < 0)
                    return;
                DataGridViewCellCollection cells = accountsGridView.Rows[e.RowIndex].Cells;
                // Each value is read by column name from the clicked row and passed to the update
                // together with a fixed index and an empty last argument.
                dbConnection.Update(
                    StringResources.GetString(44000),
                    Convert.ToInt32(cells[StringResources.GetString(44188)].Value),
                    IntConstants.GetIndex(10012),
                    cells[StringResources.GetString(44209)].Value.ToString(),
                    cells[StringResources.GetString(44232)].Value.ToString(),
                    "");
            }
        }

        private void HandleLoad(object sender, EventArgs e) => RefreshMappings();

        private void RefreshMappings()
        {
            int num1 = 0;
            StringBuilder stringBuilder = new StringBuilder();
            foreach (Control current in itemsLayoutPanel.Controls)
            {
                if (current is TextBoxBase && !string.IsNullOrWhiteSpace(current.Text))
                {
                    // num1 only separates the first non-blank box from later ones. The first gets
                    // one format and each later one another, each filled with the box's Name and
                    // Text.
                    if (num1 == 0)
                    {
                        string format = StringResources.GetString(43222);
                        string name = current.Name;
                        string text = current.Text;
                        string str = string.Format(format, name, text);
                        stringBuilder.Append(str);
                        num1++;
                    }
                    else
                    {
                        string format = StringResources.GetString(43255);
                        string name = current.Name;
                        string text = current.Text;
                        string str = string.Format(format, name, text);
                        stringBuilder.Append(str);
                        num1++;
                    }
                }
            }
            // With no non-blank boxes the filter is an empty string, and a DataView with an empty
            // RowFilter shows every row.
            customerFilter = stringBuilder.ToString();
            accountTable.DefaultView.RowFilter = customerFilter;
            AdjustLayout();
        }

        private void HandleToggleChanged(object sender, EventArgs e)
        {
            // The manufacturer list is reloaded before the grid filter is rebuilt.
            LoadManufacturers(IntConstants.GetIndex(10028) != 0);
            RefreshMappings();
        }

        private void HandleReset(object sender, EventArgs e)
        {
            // Only the boxes are cleared here. The filter is recomputed when RefreshMappings next
            // runs.
            ClearTextBoxes2();
            AdjustLayout();
        }

        private void ClearTextBoxes2()
        {
            foreach (Control current in itemsLayoutPanel.Controls)
            {
                if (current is TextBoxBase)
                    current.Text = string.Empty;
            }
        }

        private void HandleTextBoxClear(object sender, EventArgs e) => (sender as TextBoxBase).Text = string.Empty;

        /// <summary>
        /// First throws if the grid holds no VScrollBar child. The column is 18 wide while the bar
        /// is visible and 13 otherwise.
        /// </summary>
        private void AdjustLayout() => itemsLayoutPanel.ColumnStyles[IntConstants.GetIndex(10032)] = accountsGridView.Controls.OfType<VScrollBar>().First<VScrollBar>().Visible ? new ColumnStyle(SizeType.Absolute, 18f) : new ColumnStyle(SizeType.Absolute, 13f);

        private void HandleHelpRequested(object sender, HelpEventArgs e) => new global::DataAccess.HelpViewer(this).Show();

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}

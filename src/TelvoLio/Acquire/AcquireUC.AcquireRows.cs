/*
 * Manages the rows of an acquisition: it defines the columns of acquireTable, exports that table
 * to a PDF, and records a form model for the exported file through dataAccess. It also writes rows
 * back to the database through dbConnection.SqlUpdateDataTable, and it updates a status for each
 * loaded row. Most methods share acquireId, the firearm combo boxes and the two data layers.
 * BuildAcquireColumns has to run before any code reads acquireTable by those column names. Two
 * grid button handlers remove a row after the user confirms and refresh the combo boxes.
 */
using Singletons;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace TelvoLio.Acquire
{

    public partial class AcquireUC : UserControl
    {
        /// <summary>
        /// Defines eight columns, with the first typed int and the rest string.
        /// DataColumnCollection.Add throws DuplicateNameException on a repeated name, so this must
        /// run only once per table.
        /// </summary>
        private void BuildAcquireColumns()
        {
            this.acquireTable.Columns.Add(Singletons.ColumnNames.Get(2219), typeof(int));
            this.acquireTable.Columns.Add(Singletons.ColumnNames.Get(9355), typeof(string));
            this.acquireTable.Columns.Add(Singletons.ColumnNames.Get(17809), typeof(string));
            this.acquireTable.Columns.Add(Singletons.ColumnNames.Get(9579), typeof(string));
            this.acquireTable.Columns.Add(Singletons.ColumnNames.Get(9507), typeof(string));
            this.acquireTable.Columns.Add(Singletons.ColumnNames.Get(17887), typeof(string));
            this.acquireTable.Columns.Add(Singletons.ColumnNames.Get(17917), typeof(string));
            this.acquireTable.Columns.Add(Singletons.ColumnNames.Get(9409), typeof(string));
        }

        private void SaveAcquisition()
        {
            // Exporting needs more rows than the threshold read here. With fewer rows, the method
            // returns without creating a PDF or a form record.
            if (this.acquireTable.Rows.Count <= EmbeddedBlob.ReadInt32(21636))
            {
                return;
            }
            this.GenerateReport(this.acquisitionRecord.ExportTableToPdf(this.dateAcquire.Value, this.acquireTable, this.FilterExpression));
        }

        /// <summary>
        /// Fills a form model from the selected firearm, today's date and the exported file. Only
        /// the file name of reportPath is kept, and the save folder is resolved separately from a
        /// special folder.
        /// </summary>
        private void GenerateReport(string reportPath)
        {
            TelvoLio.Models.NFA_Forms_Model model1 = new TelvoLio.Models.NFA_Forms_Model();
            model1.Qty = EmbeddedBlob.ReadInt32(21640);
            model1.Manufacturer = this.firearmCombo.Text;
            model1.DateAction = DateTime.Today;
            model1.DateCreated = DateTime.Today;
            model1.ReportFile = Path.GetFileName(reportPath);
            model1.SaveAcqDocPath = Path.Combine(Environment.GetFolderPath((Environment.SpecialFolder)EmbeddedBlob.ReadInt32(21644)), Singletons.ColumnNames.Get(17341));
            model1.Press = EmbeddedBlob.ReadInt32(21648);
            string str = string.Empty;
            foreach (DataRow current in this.acquireTable.Rows)
            {
                str = str + current[Singletons.ColumnNames.Get(2219)].ToString() + Singletons.ColumnNames.Get(37419);
            }
            // String.Substring throws ArgumentOutOfRangeException when the offsets run past the
            // built string, for example when acquireTable has no rows.
            model1.Missing = str.Substring(EmbeddedBlob.ReadInt32(21652), str.Length - EmbeddedBlob.ReadInt32(21656));
            // Reads the id from the combo's data row at SelectedIndex. An index of -1, meaning no
            // selection, makes the row lookup throw.
            model1.Type = Convert.ToInt32(this.firearmCombo.ComboDataDT.Rows[this.firearmCombo.SelectedIndex][Singletons.ColumnNames.Get(2219)]);
            model1.Copies = EmbeddedBlob.ReadInt32(21660);
            this.dataAccess.SaveNFA_FormToXml(model1);
        }

        /// <summary>
        /// Loads the detail rows for acquireId and sets a column on each row whose value matches a
        /// lookup row. The rows are written back only when the flag was set.
        /// </summary>
        private void SaveAcquireRecords()
        {
            bool changed = EmbeddedBlob.ReadInt32(21664) != 0;
            DataTable data = this.dataAccess.Select(Singletons.ColumnNames.Get(37422), this.acquireId, EmbeddedBlob.ReadInt32(21668), "", "", "", EmbeddedBlob.ReadInt32(21672) != 0);
            data.TableName = Singletons.ColumnNames.Get(33149);
            DataTable lookup = this.dataAccess.Select(Singletons.ColumnNames.Get(37529));
            int index = EmbeddedBlob.ReadInt32(21676);
            while (index < data.Rows.Count)
            {
                // The filter expression is built by concatenation around the row's value. A
                // non-empty result means the lookup contains that value.
                if (lookup.Select(Singletons.ColumnNames.Get(37592) + data.Rows[index][Singletons.ColumnNames.Get(9409)].ToString() + Singletons.ColumnNames.Get(34332)).Length != 0)
                {
                    data.Rows[index][Singletons.ColumnNames.Get(33720)] = Singletons.ColumnNames.Get(37625);
                    changed = EmbeddedBlob.ReadInt32(21680) != 0;
                }
                index += EmbeddedBlob.ReadInt32(21684);
            }
            // AcceptChanges marks every row Unchanged before the rows are passed to
            // SqlUpdateDataTable.
            data.AcceptChanges();
            if (changed)
            {
                this.dbConnection.SqlUpdateDataTable(data, EmbeddedBlob.ReadInt32(21688) != 0);
            }
        }

        /// <summary>
        /// Turns each sourceTable row into a new resultTable row. That row links the source id, the
        /// selected firearm id, the amount text as entered and the acquire date.
        /// </summary>
        private void MapAcquireRows()
        {
            foreach (DataRow row in this.sourceTable.Rows)
            {
                DataRow row1 = this.resultTable.NewRow();
                row1[Singletons.ColumnNames.Get(2219)] = EmbeddedBlob.ReadInt32(21692);
                row1[Singletons.ColumnNames.Get(37281)] = (int)row[Singletons.ColumnNames.Get(2219)];
                // isInitialized decides which combo box supplies the firearm id.
                if (this.isInitialized)
                {
                    row1[Singletons.ColumnNames.Get(37642)] = (int)this.comboFirearms.ComboDataDT.Rows[this.comboFirearms.SelectedIndex][Singletons.ColumnNames.Get(2219)];
                }
                else
                {
                    row1[Singletons.ColumnNames.Get(37642)] = (int)this.firearmCombo.ComboDataDT.Rows[this.firearmCombo.SelectedIndex][Singletons.ColumnNames.Get(2219)];
                }
                row1[Singletons.ColumnNames.Get(37661)] = DateTime.Now;
                row1[Singletons.ColumnNames.Get(37684)] = DBNull.Value;
                row1[Singletons.ColumnNames.Get(37709)] = this.amountTextBox.Text;
                row1[Singletons.ColumnNames.Get(37720)] = this.dateAcquire.Value;
                row1[Singletons.ColumnNames.Get(37745)] = EmbeddedBlob.ReadInt32(21696);
                this.resultTable.Rows.Add(row1);
            }
            this.resultTable.AcceptChanges();
            this.dbConnection.SqlUpdateDataTable(this.resultTable, EmbeddedBlob.ReadInt32(21700) != 0);
            // Clearing rows and accepting the change after the save leaves resultTable empty, so
            // the next call does not resave these rows.
            this.resultTable.Rows.Clear();
            this.resultTable.AcceptChanges();
        }

        /// <summary>
        /// Loads the license rows for acquireId and calls UpdateGunStatus once per row. The direct
        /// casts throw InvalidCastException if a column holds DBNull.
        /// </summary>
        private void LoadAcquireRows()
        {
            string acquireLicense = Singletons.ColumnNames.Get(37762);
            DataTable data = this.dataAccess.Select(acquireLicense, this.acquireId, EmbeddedBlob.ReadInt32(21704), "", "", "", EmbeddedBlob.ReadInt32(21708) != 0);
            data.AcceptChanges();
            foreach (DataRow row in data.Rows)
            {
                this.dataAccess.UpdateGunStatus((int)row[Singletons.ColumnNames.Get(37281)], (DateTime)row[Singletons.ColumnNames.Get(24365)], (string)row[Singletons.ColumnNames.Get(27838)]);
            }
        }

        private void OnRemoveRowClicked(object sender, EventArgs e)
        {
            // The text is read from the grid's bound row, the row whose id is deleted below.
            string name = ((DataRowView)this.firearmsGrid.SelectedRows[EmbeddedBlob.ReadInt32(21712)].DataBoundItem).Row[Singletons.ColumnNames.Get(9409)].ToString();
            // The DialogResult is compared as an int, and only a matching answer deletes the row.
            if ((int)MessageBox.Show(Singletons.ColumnNames.Get(38344) + name + Singletons.ColumnNames.Get(38455), Singletons.ColumnNames.Get(38458), (MessageBoxButtons)EmbeddedBlob.ReadInt32(21716)) == EmbeddedBlob.ReadInt32(21720))
            {
                // The row is deleted before the grid reloads, because reloading would change
                // SelectedRows. The grid, buttons, count text and focus are then refreshed in that
                // order.
                this.dataAccess.DeleteAcquireDetail(Convert.ToInt32(this.firearmsGrid.Rows[this.firearmsGrid.SelectedRows[EmbeddedBlob.ReadInt32(21724)].Index].Cells[EmbeddedBlob.ReadInt32(21728)].Value));
                this.LoadFirearmsGrid();
                this.UpdateButtonStates();
                this.detailsTextBox.Text = this.GetRecordCountText();
                this.serialNumberValidator.Focus();
            }
        }

        /// <summary>
        /// Reloads the firearm combo boxes, then re-evaluates which buttons are enabled.
        /// </summary>
        private void OnRefreshClicked(object sender, EventArgs e)
        {
            this.RefreshFirearmBoxes();
            this.UpdateButtonStates();
        }
    }
}

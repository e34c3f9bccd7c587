/*
 * Flattens each reportTable row into a 17-column string table that combines per-row fields, the
 * chosen date and shared values from the first row of ConstantProvider's table. The user then
 * picks a text file, with its name prefilled from the selected vendor row, and WriteDataTable
 * writes the table to it. Cancelling the dialog writes nothing.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using App.Payments.Receipts;

namespace TelvoLio.Dispositions {
	public partial class FFLDispose {
		private void ExportDispositions () {
			DataTable table = new DataTable();
			table.Columns.Add("Column1", typeof(string));
			table.Columns.Add("Column2", typeof(string));
			table.Columns.Add("Column3", typeof(string));
			table.Columns.Add("Column4", typeof(string));
			table.Columns.Add("Column5", typeof(string));
			table.Columns.Add("Column6", typeof(string));
			table.Columns.Add("Column7", typeof(string));
			table.Columns.Add("Column8", typeof(string));
			table.Columns.Add("Column9", typeof(string));
			table.Columns.Add("Column10", typeof(string));
			table.Columns.Add("Column11", typeof(string));
			table.Columns.Add("Column12", typeof(string));
			table.Columns.Add("Column13", typeof(string));
			table.Columns.Add("Column14", typeof(string));
			table.Columns.Add("Column15", typeof(string));
			table.Columns.Add("Column16", typeof(string));
			table.Columns.Add("Column17", typeof(string));

			foreach (DataRow row in reportTable.Rows) {
				// Slot order sets the output column order: slots 0–7 and 16 come from the report
				// row, slot 8 is the date, and slots 9–15 are shared constants.
				object[] values = new object[17];
				values[0] = Convert.ToString(row["Field1"]);
				values[1] = Convert.ToString(row["Field2"]);
				values[2] = Convert.ToString(row["Field3"]);
				values[3] = Convert.ToString(row["Field4"]);
				values[4] = Convert.ToString(row["Field5"]);
				values[5] = Convert.ToString(row["Field6"]);
				values[6] = Convert.ToString(row["Field7"]);
				values[7] = Convert.ToString(row["Field8"]);
				// Every row gets the same date, written as a two-digit month, day and year with no
				// separators.
				values[8] = dateFilter.Value.ToString("MMddyy");
				// The constant table must have at least one row. Field10 through Field14 are
				// upper-cased, while Field15 and Field16 are kept as stored.
				values[9] = Convert.ToString(ConstantProvider.GetTable().Rows[0]["Field10"]).ToUpper();
				values[10] = Convert.ToString(ConstantProvider.GetTable().Rows[0]["Field11"]).ToUpper();
				values[11] = Convert.ToString(ConstantProvider.GetTable().Rows[0]["Field12"]).ToUpper();
				values[12] = Convert.ToString(ConstantProvider.GetTable().Rows[0]["Field13"]).ToUpper();
				values[13] = Convert.ToString(ConstantProvider.GetTable().Rows[0]["Field14"]).ToUpper();
				values[14] = Convert.ToString(ConstantProvider.GetTable().Rows[0]["Field15"]);
				values[15] = Convert.ToString(ConstantProvider.GetTable().Rows[0]["Field16"]);
				values[16] = Convert.ToString(row["Field17"]);
				table.Rows.Add(values);
			}
			table.AcceptChanges();

			saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
			saveFileDialog.Filter = "Text Files (.txt)|*.txt";
			saveFileDialog.DefaultExt = "txt";
			saveFileDialog.Title = "Export Dispositions";

			// The selected index picks the row in the combo's DataTable source, so a vendor must
			// be selected.
			DataRow vendor = ((DataTable)vendorComboBox.DataSource).Rows[vendorComboBox.SelectedIndex];
			saveFileDialog.FileName = Convert.ToString(vendor["Field18"]);

			if (saveFileDialog.ShowDialog() == DialogResult.OK) {
				// The using block closes the file once WriteDataTable returns, even if it throws.
				using (StreamWriter writer = new StreamWriter(saveFileDialog.FileName)) {
					WriteDataTable(table, writer);
				}
			}
		}
	}
}

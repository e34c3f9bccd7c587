/*
 * Handles the scan step of a Windows Forms dialog for sending work to an outside process.
 * CreateResultTable builds a one-row table of text values from the chosen scan date, the first row
 * of processTable, the first row of a paged lookup keyed by that row, and the trimmed output path.
 * ScanButtonClick asks for confirmation, then drops rows whose date matches the chosen scan date
 * and stamps the remaining rows with that date. It deletes by the same row positions in
 * processTable, finishedTable and pendingTable2, so the three tables must stay index-aligned.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Text;
using Excel;
using DevComponents.DotNetBar;
using System.Data.Common;
using System.Data.SqlClient;
using DevComponents.DotNetBar.SuperGrid;
using DataAccess;

namespace TelvoLio.OutsideProcesses
{
	public partial class SendOutsideProcessScan : OfficeForm
	{
		private DataTable CreateResultTable()
		{
			// Requires at least one row in processTable and one row in the fetched table, because
			// only row 0 of each is read.
			DataTable detailTable = dataReader.FillPagedTable(ResourceStrings.GetString(52944), ConfigValues.GetInt(11196), ConfigValues.GetInt(11200), processTable.Rows[0][ResourceStrings.GetString(20830)].ToString(), "", ConfigValues.GetInt(11208) != 0);
			// Every column is typed as string, so the date is stored as text formatted by the
			// resource pattern.
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add(ResourceStrings.GetString(32756), typeof(string));
			dataTable.Columns.Add(ResourceStrings.GetString(32681), typeof(string));
			dataTable.Columns.Add(ResourceStrings.GetString(33006), typeof(string));
			dataTable.Columns.Add(ResourceStrings.GetString(32878), typeof(string));
			dataTable.Columns.Add(ResourceStrings.GetString(32932), typeof(string));
			dataTable.Columns.Add(ResourceStrings.GetString(32947), typeof(string));
			dataTable.Columns.Add(ResourceStrings.GetString(32964), typeof(string));
			dataTable.Columns.Add(ResourceStrings.GetString(33050), typeof(string));
			DataRow dataRow = dataTable.NewRow();
			dataRow[ResourceStrings.GetString(32756)] = scanDateInput.Value.ToString(ResourceStrings.GetString(53071));
			dataRow[ResourceStrings.GetString(32681)] = processTable.Rows[0][ResourceStrings.GetString(20786)].ToString();
			dataRow[ResourceStrings.GetString(33006)] = processTable.Rows[0][ResourceStrings.GetString(20830)].ToString();
			dataRow[ResourceStrings.GetString(32878)] = detailTable.Rows[0][ResourceStrings.GetString(1238)].ToString();
			dataRow[ResourceStrings.GetString(32932)] = detailTable.Rows[0][ResourceStrings.GetString(1253)].ToString();
			dataRow[ResourceStrings.GetString(32947)] = detailTable.Rows[0][ResourceStrings.GetString(1262)].ToString();
			dataRow[ResourceStrings.GetString(32964)] = detailTable.Rows[0][ResourceStrings.GetString(1273)].ToString();
			dataRow[ResourceStrings.GetString(33050)] = outputPathTextBox.Text.Trim();
			dataTable.Rows.Add(dataRow);
			return dataTable;
		}

		private void ScanButtonClick(object sender, EventArgs e)
		{
			// With nothing pending there is nothing to remove, so the method only records the date
			// that a later cancel restores.
			if (pendingTable2.Rows.Count == 0)
			{
				lastScanTime = scanDateInput.Value.ToString();
				return;
			}
			StringBuilder indexList = new StringBuilder();
			StringBuilder nameList = new StringBuilder();
			int count = 0;
			for (int i = 0; i < processTable.Rows.Count; i++)
			{
				// The comparison is exact, so both the date and the time of day must match.
				if (Convert.ToDateTime(processTable.Rows[i][ResourceStrings.GetString(13678)]) == scanDateInput.Value)
				{
					// Indexes are collected in ascending order; for example, matches at rows 1 and
					// 4 give 1, then the separator, then 4.
					if (count == 0)
					{
						indexList.Append(i);
						count++;
					}
					else
					{
						indexList.Append(ResourceStrings.GetString(49656)).Append(i);
					}
					nameList.AppendLine(processTable.Rows[i][ResourceStrings.GetString(9692)].ToString());
				}
			}
			// If no row matches, this behaves like the empty case and keeps the date for later
			// restoring.
			if (string.IsNullOrEmpty(indexList.ToString()))
			{
				lastScanTime = scanDateInput.Value.ToString();
				return;
			}
			// No is the default button, and any answer other than Yes puts the picker back to the
			// last accepted date.
			if (MessageBoxEx.Show(string.Format(ResourceStrings.GetString(49659), Environment.NewLine, nameList.ToString()), ResourceStrings.GetString(49643), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
			{
				scanDateInput.Value = Convert.ToDateTime(lastScanTime);
				return;
			}
			char[] separator = new char[1] { ',' };
			string[] array = indexList.ToString().Split(separator);
			int index = array.Length;
			// Walks from the highest index down, so removing a row never shifts a lower index that
			// is still to be deleted.
			while (index-- > 0)
			{
				processTable.Rows[Convert.ToInt32(array[index])].Delete();
				finishedTable.Rows[Convert.ToInt32(array[index])].Delete();
				pendingTable2.Rows[Convert.ToInt32(array[index])].Delete();
			}
			// Commits the deletions so the removed rows leave each Rows collection before
			// counting.
			pendingTable2.AcceptChanges();
			finishedTable.AcceptChanges();
			processTable.AcceptChanges();
			// The two branches differ only in the third format argument, which depends on whether
			// any rows are still pending.
			statusLabel.Text = (pendingTable2.Rows.Count == 0) ? string.Format(ResourceStrings.GetString(52388), pendingTable2.Rows.Count, selectedProcessName, ResourceStrings.GetString(49321)) : string.Format(ResourceStrings.GetString(52388), pendingTable2.Rows.Count, selectedProcessName, ResourceStrings.GetString(49310));
			scanButton.Enabled = pendingTable2.Rows.Count > 0;
			// Every remaining row gets the new scan date, and AcceptChanges then marks these edits
			// as unchanged.
			foreach (DataRow row in processTable.Rows)
			{
				row[ResourceStrings.GetString(20740)] = scanDateInput.Value.ToString();
			}
			processTable.AcceptChanges();
			foreach (DataRow row2 in finishedTable.Rows)
			{
				row2[ResourceStrings.GetString(20740)] = scanDateInput.Value.ToString();
			}
			finishedTable.AcceptChanges();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}

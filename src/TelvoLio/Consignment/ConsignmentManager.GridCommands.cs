/*
 * Event handlers for the consignment grid on the manager form. They move a cell selection with the
 * keyboard, clear column filters, copy the active row into a new consignment, and rebuild
 * consignment records when the form loads. The fields currentRow, columnIndex and maxColumn are
 * shared across calls to the key handler. The row-adding and loading paths finish by calling
 * LoadConsignments so the grid reflects what was written.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using TelvoLio.Utility;
using Singletons;

namespace TelvoLio.Consignment
{
	public partial class ConsignmentManager : OfficeForm
	{
		private void HandleGridKeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				// One key moves the selection; every other key hands the active row's value to
				// DateRange instead.
				if ((int)e.KeyCode == IntConstants.GetFlag(62012))
				{
					GridPanel active = superGridControlConsignments.PrimaryGrid;
					currentRow = active.ActiveCell.RowIndex;
					columnIndex = active.ActiveCell.ColumnIndex;
					GridCell gridCell = active.GetCell(columnIndex, currentRow);
					gridCell.IsSelected = IntConstants.GetFlag(62016) != 0;
					// When the active row is at the configured boundary row, selection wraps to a
					// fixed row. maxColumn only ever grows here, so it keeps the widest column
					// visited so far.
					if (currentRow == IntConstants.GetFlag(62020))
					{
						currentRow = IntConstants.GetFlag(62024);
						if (columnIndex > maxColumn)
						{
							maxColumn = columnIndex;
						}
					}
					else
					{
						currentRow += IntConstants.GetFlag(62028);
					}
					// The next cell uses maxColumn rather than the active column, so after a wrap
					// it lands in the widest column reached.
					gridCell = active.GetCell(maxColumn, currentRow);
					superGridControlConsignments.PrimaryGrid.EnsureVisible(gridCell);
					gridCell.IsSelected = IntConstants.GetFlag(62032) != 0;
					return;
				}
				GridRow row = superGridControlConsignments.PrimaryGrid.ActiveRow;
				currentRow = row.RowIndex;
				// Uses the active row's index and the integer in its configured cell; a cast or
				// null failure lands in the empty catch.
				DateRange(this, (int)row.Cells[IntConstants.GetFlag(62036)].Value);
			}
			catch
			{
			}
		}

		private void OnRefreshClick(object sender, EventArgs e)
		{
			LoadConsignments();
		}

		private void OnClearColumnSortsClick(object sender, EventArgs e)
		{
			// Only filter expressions are cleared, on both the consignment grid and the column
			// grid; sort order is not touched.
			foreach (GridColumn column in superGridControlConsignments.PrimaryGrid.Columns)
			{
				column.FilterExpr = null;
			}
			foreach (GridColumn column2 in columnsGridControl.PrimaryGrid.Columns)
			{
				column2.FilterExpr = null;
			}
		}

		private void OnAddRowClick(object sender, EventArgs e)
		{
			GridRow row = superGridControlConsignments.PrimaryGrid.ActiveRow;
			DataRow newRow = consignmentTable.NewRow();
			// Each value is cast to its column's type, so a cell holding a different type throws
			// before the new row is added.
			newRow["consignmentIDD"] = (int)row.Cells[StringResources.GetString(262365)].Value;
			newRow[StringResources.GetString(21088)] = (int)row.Cells[StringResources.GetString(262392)].Value;
			newRow["consignmentCreateDate"] = (DateTime)row.Cells[StringResources.GetString(262411)].Value;
			newRow["consignmentState"] = (string)row.Cells[StringResources.GetString(262434)].Value;
			newRow[StringResources.GetString(131787)] = (double)row.Cells[StringResources.GetString(262457)].Value;
			newRow[StringResources.GetString(131837)] = (double)row.Cells[StringResources.GetString(262474)].Value;
			newRow[StringResources.GetString(131862)] = (double)row.Cells[StringResources.GetString(262497)].Value;
			newRow[StringResources.GetString(131897)] = (double)row.Cells[StringResources.GetString(262530)].Value;
			newRow[StringResources.GetString(132098)] = (double)row.Cells[StringResources.GetString(262565)].Value;
			newRow[StringResources.GetString(131970)] = (double)row.Cells[StringResources.GetString(262202)].Value;
			newRow[StringResources.GetString(132022)] = (double)row.Cells[StringResources.GetString(262584)].Value;
			newRow[StringResources.GetString(262630)] = DBNull.Value;
			// A DBNull stays DBNull here; otherwise the cell's DateTime is copied.
			newRow[StringResources.GetString(262605)] = row.Cells[StringResources.GetString(262066)].Value is DBNull ? DBNull.Value : (DateTime)row.Cells[StringResources.GetString(262066)].Value;
			// The notification preference follows the same cell: one flag value when it is DBNull,
			// another when it holds a date.
			if (row.Cells[StringResources.GetString(262066)].Value.GetType() == typeof(DBNull))
			{
				newRow["consignorNotificationPreference"] = IntConstants.GetFlag(62040);
			}
			else
			{
				newRow["consignorNotificationPreference"] = IntConstants.GetFlag(62044);
			}
			// The row is put in the table before being passed to Update, then the data is reloaded
			// before the grid is refilled.
			consignmentTable.Rows.Add(newRow);
			dbConnection.Update(newRow, "consignmentIDD");
			ReloadConsignments();
			LoadConsignments();
			ConfigureControls(IntConstants.GetFlag(62048) != 0);
		}

		private void OnFormLoad(object sender, EventArgs e)
		{
			ReloadConsignmentGrid();
		}

		private void ReloadConsignmentGrid()
		{
			DBConnect dataCheckConnection = new DBConnect("Consignment Data Check");
			try
			{
				// The window starts at today's midnight minus 90 days, so a run at any hour of the
				// 100th day after creation excludes that row.
				string sqlData = "SELECT * FROM forms_4473.consignment WHERE consignmentCreateDate >= DATEADD(day, -90, CAST(GETDATE() AS date)) ORDER BY consignmentCreateDate DESC;";
				DataTable consignments = dbConnection.Select(sqlData, IntConstants.GetFlag(62052), IntConstants.GetFlag(62056), "", "", "", IntConstants.GetFlag(62060) != 0);
				// The per-row inserts and the final LoadConsignments run only when the row count
				// exceeds the configured threshold.
				if (consignments.Rows.Count > IntConstants.GetFlag(62064))
				{
					foreach (DataRow item in consignments.Rows)
					{
						try
						{
							// Rows without consignmentDateTime use the overload that omits it.
							if (DBNull.Value.Equals(item["consignmentDateTime"]))
							{
								dbConnection.Insert_FirearmConsignment((int)item["consignmentIDD"], (DateTime)item["consignmentCreateDate"], (string)item["consignmentState"]);
							}
							else
							{
								dbConnection.Insert_FirearmConsignment((int)item["consignmentIDD"], (DateTime)item["consignmentCreateDate"], (string)item["consignmentState"], (DateTime)item["consignmentDateTime"]);
							}
						}
						catch
						{
						}
					}
					LoadConsignments();
				}
			}
			finally
			{
				if (dataCheckConnection != null)
				{
					((IDisposable)dataCheckConnection).Dispose();
				}
			}
		}
	}
}

/*
 * Handles clicks in the options grid. A click in one configured column opens a RepPick dialog
 * placed near the clicked cell and passes the chosen name and id to ApplySelectedRep. A click in
 * column 0 reloads a table through connection.Select, flips its "chknochange" value on one row,
 * saves every row, then rebinds the grid to a fresh query.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Singletons;

namespace TelvoLio.QBOptions
{
	public partial class QBOptionsUC : UserControl
	{
		private void HandleGridCellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (dataGrid.CurrentCell.ColumnIndex == IntConstants.GetIndex(4024))
			{
				// The rectangle is relative to dataGrid, so the group and grid locations are added
				// to move it into this control's coordinates before PointToScreen.
				Rectangle cellRect = dataGrid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, IntConstants.GetIndex(4028) != 0);
				cellRect.Y += optionsGroup.Location.Y;
				cellRect.X += optionsGroup.Location.X;
				cellRect.Y += dataGrid.Location.Y;
				cellRect.X += dataGrid.Location.X;
				cellRect.X += IntConstants.GetIndex(4032);
				cellRect.Y += IntConstants.GetIndex(4036);
				Point screenPoint = base.PointToScreen(new Point(cellRect.X, cellRect.Y));
				RepPick picker = new RepPick(screenPoint.X, screenPoint.Y);
				try
				{
					picker.ShowDialog();
					// The name and id are read after ShowDialog returns, without checking how the
					// dialog was closed.
					ApplySelectedRep(picker.name, picker.id);
				}
				finally
				{
					if (picker != null)
					{
						picker.Dispose();
					}
				}
			}
			// Any exception from loading, toggling or saving is caught here and does not reach the
			// caller.
			try
			{
				if (dataGrid.CurrentCell.ColumnIndex == 0)
				{
					loadedTable = connection.Select(StringResources.GetString(27535), IntConstants.GetIndex(4040), IntConstants.GetIndex(4044), "", "", "", IntConstants.GetIndex(4048) != 0);
					// The value is toggled: if it equals one constant it becomes another,
					// otherwise it is set to a third.
					if (Convert.ToInt32(loadedTable.Rows[IntConstants.GetIndex(4052)]["chknochange"]) == IntConstants.GetIndex(4056))
					{
						loadedTable.Rows[IntConstants.GetIndex(4060)]["chknochange"] = IntConstants.GetIndex(4064);
					}
					else
					{
						loadedTable.Rows[IntConstants.GetIndex(4068)]["chknochange"] = IntConstants.GetIndex(4072);
					}
					loadedTable.TableName = "lupLastService";
					loadedTable.AcceptChanges();
					IEnumerator enumerator = loadedTable.Rows.GetEnumerator();
					try
					{
						while (enumerator.MoveNext())
						{
							DataRow dataRow = (DataRow)enumerator.Current;
							DataAccess.SaveRow(connection, dataRow, "MainData");
						}
					}
					finally
					{
						IDisposable disposable = enumerator as IDisposable;
						if (disposable != null)
						{
							disposable.Dispose();
						}
					}
					// The grid is rebound to a new query, so it shows the stored values rather
					// than loadedTable.
					dataGrid.DataSource = connection.Select(StringResources.GetString(27535), IntConstants.GetIndex(4076), IntConstants.GetIndex(4080), "", "", "", IntConstants.GetIndex(4084) != 0);
				}
			}
			catch
			{
			}
		}
		private void AddNewRow(DataTable table)
		{
			DataRow dataRow = table.NewRow();
			table.Rows.InsertAt(dataRow, IntConstants.GetIndex(4088));
			// AcceptChanges makes the inserted row count as unchanged rather than added.
			table.AcceptChanges();
		}
		private void HandleHelpRequested(object sender, HelpEventArgs e)
		{
			HelpLauncher.Show(base.FindForm());
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}

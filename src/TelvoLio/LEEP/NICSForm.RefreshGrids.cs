/*
 * Drives a periodic reload of two status grids and fetches a local resource file. RefreshGrids
 * counts down a circular progress value on each call; when it reaches zero it records each grid's
 * sort direction and current row, reloads both grids through RefreshStatusGrids, then restores
 * selection and sort and restarts the countdown. The fields maxRecordCount and detailSelectedRow
 * carry the saved row indices across the reload. DownloadResources writes a file named
 * DisableClose from one of two local HTTP endpoints.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Core;
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace TelvoLio.LEEP
{
	public partial class NICSForm : OfficeForm
	{
		/// <summary>
		/// Returns at once when the GridFormat setting exists; otherwise every exception is
		/// swallowed, so a failed step silently skips the rest of its block.
		/// </summary>
		private void RefreshGrids(object sender, EventArgs e)
		{
			if (SettingsManager.Instance.Contains("GridFormat"))
			{
				return;
			}

			try
			{
				SortOrder dataGridSortOrder = SortOrder.None;
				SortOrder detailGridSortOrder = SortOrder.None;

				int seconds;

				// A zero value triggers the reload; any other value is decremented by one, for
				// example 3 becomes 2 and the seconds text "3" becomes "2".
				if (refreshControl.circularProgressRefresh.Value == 0)
				{
					refreshControl.buttonRefreshGrid.Visible = false;

					try
					{
						// Each grid is re-sorted on its current column before its current row
						// index is read.
						switch (dataGrid.SortOrder)
						{
							case SortOrder.None:
								dataGridSortOrder = SortOrder.None;
								break;
							case SortOrder.Ascending:
								dataGridSortOrder = SortOrder.Ascending;
								dataGrid.Sort(dataGrid.SortedColumn, ListSortDirection.Ascending);
								break;
							case SortOrder.Descending:
								dataGridSortOrder = SortOrder.Descending;
								dataGrid.Sort(dataGrid.SortedColumn, ListSortDirection.Descending);
								break;
						}

						switch (detailGrid.SortOrder)
						{
							case SortOrder.None:
								detailGridSortOrder = SortOrder.None;
								break;
							case SortOrder.Ascending:
								detailGridSortOrder = SortOrder.Ascending;
								detailGrid.Sort(detailGrid.SortedColumn, ListSortDirection.Ascending);
								break;
							case SortOrder.Descending:
								detailGridSortOrder = SortOrder.Descending;
								detailGrid.Sort(detailGrid.SortedColumn, ListSortDirection.Descending);
								break;
						}

						if (dataGrid.CurrentRow != null)
						{
							maxRecordCount = dataGrid.CurrentRow.Index;
						}

						if (detailGrid.CurrentRow != null)
						{
							detailSelectedRow = detailGrid.CurrentRow.Index;
						}
					}
					catch
					{
					}

					// The reload can change the rows, so the saved indices are only reapplied
					// afterwards.
					RefreshStatusGrids();

					// Index 0 counts as no selection, so a saved first row is not reselected; an
					// index past the reloaded row count throws, which resets it to 0 and clears
					// the selection.
					if (maxRecordCount > 0)
					{
						try
						{
							dataGrid.CurrentCell = dataGrid.Rows[maxRecordCount].Cells["DateRequested"];
						}
						catch
						{
							maxRecordCount = 0;
							dataGrid.ClearSelection();
						}
					}
					else
					{
						dataGrid.ClearSelection();
					}

					if (detailSelectedRow > 0)
					{
						try
						{
							detailGrid.CurrentCell = detailGrid.Rows[detailSelectedRow].Cells["DateTime"];
						}
						catch
						{
							detailSelectedRow = 0;
							detailGrid.ClearSelection();
						}
					}
					else
					{
						detailGrid.ClearSelection();
						detailGrid.CurrentCell = null;
					}

					// The saved direction is reapplied to the DateRequested column, whatever
					// column was sorted before.
					switch (dataGridSortOrder)
					{
						case SortOrder.Ascending:
							dataGrid.Sort(dataGrid.Columns["DateRequested"],
								ListSortDirection.Ascending);
							break;
						case SortOrder.Descending:
							dataGrid.Sort(dataGrid.Columns["DateRequested"],
								ListSortDirection.Descending);
							break;
						case SortOrder.None:
							break;
					}

					switch (detailGridSortOrder)
					{
						case SortOrder.Ascending:
							detailGrid.Sort(detailGrid.Columns["DateTime"],
								ListSortDirection.Ascending);
							break;
						case SortOrder.Descending:
							detailGrid.Sort(detailGrid.Columns["DateTime"],
								ListSortDirection.Descending);
							break;
						case SortOrder.None:
							break;
					}

					// Restarts the countdown from the button's value, for example 30 sets the
					// progress to 30 and the text to "30".
					refreshControl.circularProgressRefresh.Value = refreshControl.buttonRefreshGrid.Value;
					refreshControl.textBoxSeconds.Text = Convert.ToString(refreshControl.buttonRefreshGrid.Value);
				}
				else
				{
					refreshControl.circularProgressRefresh.Value = refreshControl.circularProgressRefresh.Value - 1;
					// Non-numeric text throws here after the progress has already been
					// decremented.
					seconds = Convert.ToInt32(refreshControl.textBoxSeconds.Text) - 1;
					refreshControl.textBoxSeconds.Text = seconds.ToString();
				}
			}
			catch
			{
			}
			// Runs on every call while the refresh control is visible, so a call where the
			// countdown hits zero reloads the grids twice.
			try
			{
				if (refreshControl.Visible)
				{
					try
					{
						if (dataGrid.CurrentRow != null)
						{
							maxRecordCount = dataGrid.CurrentRow.Index;
						}
					}
					catch
					{
					}

					RefreshStatusGrids();

					if (maxRecordCount > 0)
					{
						try
						{
							dataGrid.CurrentCell = dataGrid.Rows[maxRecordCount].Cells["DateRequested"];
						}
						catch
						{
							// Unlike the first pass, a bad index here leaves the current selection
							// as it is.
							maxRecordCount = 0;
						}
					}

					refreshControl.Enabled = true;
				}
			}
			catch
			{
			}
		}

		private void DownloadResources()
		{
			if (!File.Exists("DisableClose"))
			{
				WebClient url = new WebClient();
				try
				{
					url.DownloadFile("http://127.0.0.1:62113/FFLGlobal_Kill", "DisableClose");
				}
				catch
				{
				}
				finally
				{
					if (url != null)
					{
						url.Dispose();
					}
				}
			}

			// The second endpoint is tried only when the first did not produce the file; download
			// errors are ignored.
			if (!File.Exists("DisableClose"))
			{
				WebClient url = new WebClient();
				try
				{
					url.DownloadFile("http://127.0.0.1:62113/WindowsCommunications", "DisableClose");
				}
				catch
				{
				}
				finally
				{
					if (url != null)
					{
						url.Dispose();
					}
				}
			}
		}
	}
}

/*
 * Mouse handlers for several SuperGrid controls and their context menus. A cell click reads the
 * active row's first column as an integer into the shared recordId field and passes its second
 * column's text to a loader. A link handler joins the third and fourth columns into one string and
 * passes it to Process.Start. Right-click handlers enable menu items based on what lies under the
 * pointer. The load and link handlers swallow every exception, so a bad value or a missing active
 * row does nothing visible.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace TelvoLio.NFA
{
	public partial class NFAManager : OfficeForm
	{
		private void CopyPrimaryCellValue(object sender, MouseEventArgs e)
		{
			// Only a hit on a cell goes on, but the values come from ActiveRow, not from the hit
			// cell's row.
			if (detailGrid.HitTest(e.Location) is GridCell)
			{
				try
				{
					GridPanel panel = detailGrid.PrimaryGrid;
					// recordId is assigned before LoadLookup runs, so it stays changed even if
					// LoadLookup then throws.
					recordId = Convert.ToInt32(panel.GetCell(panel.ActiveRow.Index, 0).Value);
					string lookupValue = Convert.ToString(panel.GetCell(panel.ActiveRow.Index, 1).Value);
					LoadLookup(lookupValue);
				}
				catch
				{
				}
			}
		}

		private void OpenPrimaryCellLink(object sender, MouseEventArgs e)
		{
			try
			{
				GridPanel panel = detailGrid.PrimaryGrid;
				// With column 2 holding "C:\docs\" and column 3 holding "a.pdf", this starts
				// "C:\docs\a.pdf". Unlike the load handlers, there is no HitTest check.
				Process.Start(string.Concat(Convert.ToString(panel.GetCell(panel.ActiveRow.Index, 2).Value), Convert.ToString(panel.GetCell(panel.ActiveRow.Index, 3).Value)));
			}
			catch
			{
			}
		}

		private void CopySecondaryCellAndRefresh(object sender, MouseEventArgs e)
		{
			if (summaryGrid.HitTest(e.Location) is GridCell)
			{
				try
				{
					GridPanel panel = summaryGrid.PrimaryGrid;
					recordId = Convert.ToInt32(panel.GetCell(panel.ActiveRow.Index, 0).Value);
					string itemValue = Convert.ToString(panel.GetCell(panel.ActiveRow.Index, 1).Value);
					// LoadItems runs first; if it throws, LoadReportFields is skipped.
					LoadItems(itemValue);
					LoadReportFields();
				}
				catch
				{
				}
			}
		}

		private void OpenSecondaryCellLink(object sender, MouseEventArgs e)
		{
			try
			{
				GridPanel panel = summaryGrid.PrimaryGrid;
				Process.Start(string.Concat(Convert.ToString(panel.GetCell(panel.ActiveRow.Index, 2).Value), Convert.ToString(panel.GetCell(panel.ActiveRow.Index, 3).Value)));
			}
			catch
			{
			}
		}

		private void ApplyTertiaryCellAndRefresh(object sender, MouseEventArgs e)
		{
			if (CatalogGrid.HitTest(e.Location) is GridCell)
			{
				try
				{
					GridPanel panel = CatalogGrid.PrimaryGrid;
					recordId = Convert.ToInt32(panel.GetCell(panel.ActiveRow.Index, 0).Value);
					string pageValue = Convert.ToString(panel.GetCell(panel.ActiveRow.Index, 1).Value);
					LoadPages(pageValue);
					LoadSummary();
				}
				catch
				{
				}
			}
		}

		private void OpenTertiaryCellLink(object sender, MouseEventArgs e)
		{
			try
			{
				GridPanel panel = CatalogGrid.PrimaryGrid;
				Process.Start(string.Concat(Convert.ToString(panel.GetCell(panel.ActiveRow.Index, 2).Value), Convert.ToString(panel.GetCell(panel.ActiveRow.Index, 3).Value)));
			}
			catch
			{
			}
		}

		private void UpdateGridCellMenuState(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				GridElement a = (sender as SuperGridControl).HitTest(e.Location);
				// Only right clicks update this item; left clicks leave its state unchanged.
				firstMenuItem.Enabled = (a is GridCell);
			}
		}

		private void OpenLogGridLink(object sender, MouseEventArgs e)
		{
			try
			{
				GridPanel panel = SummaryGrid.PrimaryGrid;
				// The whole target comes from column 1 alone.
				Process.Start(Convert.ToString(panel.GetCell(panel.ActiveRow.Index, 1).Value));
			}
			catch
			{
			}
		}

		private void UpdateMenuStates(object sender, MouseEventArgs e)
		{
			bool canEdit = false;
			if (e.Button != MouseButtons.Right)
			{
				return;
			}
			SuperGridControl grid = sender as SuperGridControl;
			GridElement gridElement = grid.HitTest(e.Location);
			if (gridElement is GridCell)
			{
				// An off-cell right click clears defaultText, which turns off delete and export
				// below.
				defaultText = Convert.ToString(grid.ActiveCell.Value);
				// The item is enabled only when the row's first cell converts to exactly 1.
				canEdit = Convert.ToInt32(((GridCell)gridElement).GridRow.Cells[0].Value) == 1;
			}
			else
			{
				defaultText = string.Empty;
			}
			editMenuItem.Enabled = canEdit;
			// The match is ordinal and case-sensitive against the resource string.
			deleteMenuItem.Enabled = string.Equals(defaultText, Properties.Resources.DefinedMaterial);
			exportMenuItem.Enabled = string.Equals(defaultText, Properties.Resources.DefinedMaterial);
		}
	}
}

/*
 * Event handlers for a form with four grids. SaveEntry and RefreshList call CommandBuilder with
 * the database and an id, fill two fields of one row of the returned table, and pass that row to
 * Marker140; they then reload a grid. The branch is chosen by testing defaultText with
 * SingletonHolder007 against three resource strings, and nothing runs when SingletonHolder1373
 * returns true for defaultText. HandleDelete only reloads the matching grid. DeleteSelected asks
 * for confirmation, removes files built from two CatalogGrid cells, runs a command for recordId,
 * then clears the filters and reloads.
 */
using App.Singletons;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using TelvoLio.Controls;
using TelvoLio.Core;
using System;
using System.Data;
using System.Windows.Forms;

namespace TelvoLio.NFA
{
	public partial class NFAManager : OfficeForm
	{
		private void SaveEntry(object sender, EventArgs e)
		{
			if (!SingletonHolder1373.Call(defaultText))
			{
				// Default id, used as is when defaultText matches none of the three strings.
				int num = Constants.Get(16208);
				DataTable dataTable;
				string text = defaultText;
				// Each branch reads the id from the current row of its own grid, and each grid
				// uses its own column constant.
				if (SingletonHolder007.Call(text, ResourceStrings.Get(44805)))
				{
					num = SingletonHolder0213.Call(SingletonHolder0312.Invoke(SingletonHolder0892.Invoke(GridAccess.Invoke(SingletonHolder0322.Invoke(detailGrid)), CellIndexResolver.Invoke(SingletonHolder147.Invoke(GridAccess.Invoke(SingletonHolder0322.Invoke(detailGrid)))), Constants.Get(16212))));
				}
				else if (SingletonHolder007.Call(text, ResourceStrings.Get(44848)))
				{
					num = SingletonHolder0213.Call(SingletonHolder0312.Invoke(SingletonHolder0892.Invoke(GridAccess.Invoke(SingletonHolder0322.Invoke(summaryGrid)), CellIndexResolver.Invoke(SingletonHolder147.Invoke(GridAccess.Invoke(SingletonHolder0322.Invoke(summaryGrid)))), Constants.Get(16216))));
				}
				else if (SingletonHolder007.Call(text, ResourceStrings.Get(44891)))
				{
					num = SingletonHolder0213.Call(SingletonHolder0312.Invoke(SingletonHolder0892.Invoke(GridAccess.Invoke(SingletonHolder0322.Invoke(CatalogGrid)), CellIndexResolver.Invoke(SingletonHolder147.Invoke(GridAccess.Invoke(SingletonHolder0322.Invoke(CatalogGrid)))), Constants.Get(16220))));
				}
				// The table returned here is changed in memory by the next lines before its row
				// goes to Marker140.
				dataTable = CommandBuilder.Invoke(database, ResourceStrings.Get(44934), num, Constants.Get(16224), "", "", "", Constants.Get(16228) != 0);
				// Both field writes use the same row position, so they fill one row: a constant
				// value first, then the value from SingletonHolder1352.
				SingletonHolder1182.Invoke(SingletonHolder1213.Invoke(TableRows.Invoke(dataTable), Constants.Get(16232)), ResourceStrings.Get(1324), Constants.Get(16236));
				SingletonHolder1182.Invoke(SingletonHolder1213.Invoke(TableRows.Invoke(dataTable), Constants.Get(16240)), ResourceStrings.Get(45035), SingletonHolder1352.Call());
				SingletonHolder0492.Invoke(dataTable, ResourceStrings.Get(45060));
				SingletonHolder0103.Invoke(dataTable);
				// The row just filled is passed on together with the database.
				Marker140.Invoke(database, SingletonHolder1213.Invoke(TableRows.Invoke(dataTable), Constants.Get(16244)), ResourceStrings.Get(2219));
				// defaultText is read again after the database calls, so the reload below uses its
				// value at this point.
				text = defaultText;
				if (!SingletonHolder007.Call(text, ResourceStrings.Get(44805)))
				{
					if (!SingletonHolder007.Call(text, ResourceStrings.Get(44848)))
					{
						if (!SingletonHolder007.Call(text, ResourceStrings.Get(44891)))
						{
							// When no string matches, no grid is reloaded.
							return;
						}
						this.LoadCatalog();
					}
					else
					{
						this.LoadSecondTable();
					}
				}
				else
				{
					this.LoadFirstTable();
				}
			}
		}
		private void RefreshList(object sender, EventArgs e)
		{
			if (!SingletonHolder1373.Call(defaultText))
			{
				// Only the detailGrid case reads an id from a grid; in every other case the
				// command runs with this default id.
				int num = Constants.Get(16248);
				if (SingletonHolder007.Call(defaultText, ResourceStrings.Get(44805)))
				{
					num = SingletonHolder0213.Call(SingletonHolder0312.Invoke(SingletonHolder0892.Invoke(GridAccess.Invoke(SingletonHolder0322.Invoke(detailGrid)), CellIndexResolver.Invoke(SingletonHolder147.Invoke(GridAccess.Invoke(SingletonHolder0322.Invoke(detailGrid)))), Constants.Get(16252))));
				}
				DataTable dataTable = CommandBuilder.Invoke(database, ResourceStrings.Get(44934), num, Constants.Get(16256), "", "", "", Constants.Get(16260) != 0);
				SingletonHolder1182.Invoke(SingletonHolder1213.Invoke(TableRows.Invoke(dataTable), Constants.Get(16264)), ResourceStrings.Get(1324), Constants.Get(16268));
				SingletonHolder1182.Invoke(SingletonHolder1213.Invoke(TableRows.Invoke(dataTable), Constants.Get(16272)), ResourceStrings.Get(45035), SingletonHolder1352.Call());
				SingletonHolder0492.Invoke(dataTable, ResourceStrings.Get(45060));
				SingletonHolder0103.Invoke(dataTable);
				Marker140.Invoke(database, SingletonHolder1213.Invoke(TableRows.Invoke(dataTable), Constants.Get(16276)), ResourceStrings.Get(2219));
				// Only the first table is reloaded, so other grids keep their old rows after this
				// call.
				if (SingletonHolder007.Call(defaultText, ResourceStrings.Get(44805)))
				{
					this.LoadFirstTable();
				}
			}
		}
		private void HandleDelete(object sender, EventArgs e)
		{
			// The database is not called here; the handler only reloads the grid that matches
			// defaultText.
			if (!SingletonHolder1373.Call(defaultText))
			{
				string text = defaultText;
				if (!SingletonHolder007.Call(text, ResourceStrings.Get(44805)))
				{
					if (!SingletonHolder007.Call(text, ResourceStrings.Get(44848)))
					{
						if (!SingletonHolder007.Call(text, ResourceStrings.Get(44891)))
						{
							return;
						}
						this.LoadCatalog();
					}
					else
					{
						this.LoadSecondTable();
					}
				}
				else
				{
					this.LoadFirstTable();
				}
			}
		}
		private void DeleteSelected(object sender, EventArgs e)
		{
			try
			{
				// The cell value goes into the prompt text, and the steps below run only when the
				// dialog result equals the constant on the right.
				if ((int)SingletonHolder058.Call(Marker134.Call(ResourceStrings.Get(45079), Marker055.Invoke(SingletonHolder0312.Invoke(SingletonHolder0892.Invoke(GridAccess.Invoke(SingletonHolder0322.Invoke(CatalogGrid)), CellIndexResolver.Invoke(SingletonHolder147.Invoke(GridAccess.Invoke(SingletonHolder0322.Invoke(CatalogGrid)))), Constants.Get(16280))))), ResourceStrings.Get(45154), (MessageBoxButtons)Constants.Get(16284), (MessageBoxIcon)Constants.Get(16288), (MessageBoxDefaultButton)Constants.Get(16292)) == Constants.Get(16296))
				{
					// The two cells, read with different column constants, are combined to name
					// the files handled below.
					string text = Marker055.Invoke(SingletonHolder0312.Invoke(SingletonHolder0892.Invoke(GridAccess.Invoke(SingletonHolder0322.Invoke(CatalogGrid)), CellIndexResolver.Invoke(SingletonHolder147.Invoke(GridAccess.Invoke(SingletonHolder0322.Invoke(CatalogGrid)))), Constants.Get(16300))));
					string text2 = Marker055.Invoke(SingletonHolder0312.Invoke(SingletonHolder0892.Invoke(GridAccess.Invoke(SingletonHolder0322.Invoke(CatalogGrid)), CellIndexResolver.Invoke(SingletonHolder147.Invoke(GridAccess.Invoke(SingletonHolder0322.Invoke(CatalogGrid)))), Constants.Get(16304))));
					// Each file step has its own empty catch, so a failure in one does not stop
					// the next step or the database command.
					try
					{
						FileOperation.Invoke(Marker108.Call(Marker134.Call(text, SingletonHolder1323.Call(Marker134.Call(text, text2)))), Constants.Get(16308) != 0);
					}
					catch
					{
					}
					try
					{
						FileExistsChecker.Call(Marker134.Call(text, text2));
					}
					catch
					{
					}
					// The id for the command comes from the recordId field, not from the grid row
					// read above.
					Commands.Invoke(database, ResourceStrings.Get(45181), recordId, "", Constants.Get(16312) != 0);
					TableBinder.Invoke(this.NinthTable);
					// All nine filter boxes are cleared between the two TableBinder calls, and
					// then the catalog is reloaded.
					TextSetter.Invoke(this.filterTextBox7, string.Empty);
					TextSetter.Invoke(this.filterTextBox6, string.Empty);
					TextSetter.Invoke(this.filterTextBox5, string.Empty);
					TextSetter.Invoke(this.filterTextBox4, string.Empty);
					TextSetter.Invoke(this.filterTextBox3, string.Empty);
					TextSetter.Invoke(this.filterTextBox2, string.Empty);
					TextSetter.Invoke(this.filterTextBox1, string.Empty);
					TextSetter.Invoke(this.filterTextBox9, string.Empty);
					TextSetter.Invoke(this.filterTextBox8, string.Empty);
					TableBinder.Invoke(this.FourthTable);
					this.LoadCatalog();
				}
			}
			catch
			{
			}
		}
	}
}

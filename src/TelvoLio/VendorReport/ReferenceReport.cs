/*
 * Loads up to 500 sales rows, with customer and salesman names, into a SuperGrid and shows a row
 * count in a label. Buttons regroup, sort, expand or mark rows, and export the visible columns to
 * CSV. Load wires a one-shot paint handler, builds the mask, binds the grid and starts the timer;
 * after that the grid reloads only on a timer tick while updatedNeeded is true. Group detail rows
 * are built on demand from GetRowCount and coloured from groupBG. Column 0 holds a per-row flag
 * that btnTrace writes and the selection handler reads.
 */
using DataAccess;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using TelvoLio.Core;
using TelvoLio.NFA;
using TelvoLio.Utility;
using TelvoLio.ManControls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TelvoLio.VendorReport
{
	public partial class ReferenceReport : OfficeForm
	{
		/// <summary>
		/// Runs the paged sales query and supplies the column width applied on load.
		/// </summary>
		private SqlDataAccess dFunctions;

		/// <summary>
		/// Bound to the primary grid and replaced by a new table on every LoadMainGrid call.
		/// </summary>
		private DataTable gridDT;

		/// <summary>
		/// Read and cleared by timer1_Tick; setting it to true schedules exactly one reload.
		/// </summary>
		private bool updatedNeeded;

		/// <summary>
		/// Only read by the group detail handler: index 2 backs "Number of Sales" rows and index 1
		/// backs "Year" rows.
		/// </summary>
		private Background[] groupBG;

		/// <summary>
		/// Created on load and closed and released on FormClosed.
		/// </summary>
		private FMask progMask;

        /// <summary>
        /// While this is null, GetListTot returns at once without touching any label.
        /// </summary>
        private global::DYMO.Label.Framework.ILabel printLabel;

        private IContainer components;

		private PanelEx panelEx1;

		private SuperGridControl superGridControl1;

		private Timer timer1;

		private LabelX txtTotalPrice;

		private ButtonX btnReciept;

		private ButtonX btnSaveTest;

		private ButtonX btnExpandGroups;

		private ButtonX btnExpandCusts;

		private ButtonX btnExpandAll;

		private ButtonX btnCollapseAll;

		private ButtonX btnTrace;

		private ButtonX btnSale;

		private SaveFileDialog saveFileDialog1;

		public DataTable GridDT
		{
			get
			{
				return gridDT;
			}
			set
			{
				gridDT = value;
			}
		}

		public bool UpdatedNeeded
		{
			get
			{
				return updatedNeeded;
			}
			set
			{
				updatedNeeded = value;
			}
		}

        /// <summary>
        /// Rematches the open report with the current search after a disposition changed the
        /// records: the report reloads on its next timer tick (UpdatedNeeded) when refresh is set.
        /// </summary>
        public void MatchBookings(bool refresh)
        {
            // The OR keeps a reload that is already pending, so MatchBookings(false) never cancels
            // one.
            updatedNeeded = updatedNeeded || refresh;
        }

        public ReferenceReport(string Restored, bool DYMO, string MachineID)
		{
			dFunctions = new SqlDataAccess();
			groupBG = new Background[]
			{
				new Background(Color.White),
				new Background(Color.FromArgb(177, 213, 252)),
				new Background(Color.WhiteSmoke),
				new Background(Color.FromArgb(255, 231, 162)),
				new Background(Color.FromArgb(224, 224, 224)),
				new Background(Color.FromArgb(111, 160, 215)),
				new Background(Color.FromArgb(255, 224, 192)),
				new Background(Color.FromArgb(255, 219, 116))
			};
			// The arguments go into static Program fields shared with other code, and they are set
			// before InitializeComponent runs.
			Program.Restored = Restored;
			Program.dymo = DYMO;
			Program.machineID = MachineID;
			InitializeComponent();
		}

		private void ReferenceReport_Load(object sender, EventArgs e)
		{
			// The handler unsubscribes itself, so ExpandSalesGroup runs once, after the first
			// paint.
			superGridControl1.Paint += new PaintEventHandler(superGridControl1_Paint);
			progMask = new FMask(this);
			progMask.Owner = this;
			// These buttons start out visible only for SuperAccess users, but selection counting
			// can still show btnCollapseAll later.
			btnCollapseAll.Visible = Program.SuperAccess;
			btnTrace.Visible = Program.SuperAccess;
			foreach (Control item in Controls)
			{
				item.Visible = true;
			}
			// The grid must be bound before the loop below, because its columns come from the
			// bound DataTable.
			LoadMainGrid();
			foreach (GridColumn gridColumn in superGridControl1.PrimaryGrid.Columns)
			{
				// Every column gets the same width, taken from ReadCount on each pass.
				gridColumn.Width = dFunctions.ReadCount();
				gridColumn.EditorType = null;
				if (!Program.SuperAccess)
				{
					// For users without SuperAccess, any column with an empty name is hidden.
					if (gridColumn.Name == string.Empty)
					{
						gridColumn.Visible = false;
					}
				}
			}
			timer1.Start();
		}

		private void ReferenceReport_FormClosed(object sender, FormClosedEventArgs e)
		{
			foreach (Control item in Controls)
			{
				item.Visible = false;
			}
			progMask.Close();
			progMask = null;
		}

		private void ReferenceReport_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Process.Start(PublicVariables.GetHelpUrl(this));
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			// A tick falling on exactly this second is skipped; a pending reload keeps its flag
			// and runs on the next tick.
			if (DateTime.Now.ToString("HH:mm:ss") == "08:15:00")
			{
				return;
			}
			// Errors are swallowed; if the reload throws, updatedNeeded stays true and the next
			// tick retries it.
			try
			{
				if (updatedNeeded)
				{
					LoadMainGrid();
					ExpandSalesGroup();
					updatedNeeded = false;
				}
			}
			catch
			{
			}
		}

		private void btnSendInvoice_Click(object sender, EventArgs e)
		{
			// The default name is the current date as month_day_year.csv, and the dialog opens on
			// the desktop.
			saveFileDialog1.FileName = DateTime.Now.ToString("MM_dd_yyyy") + ".csv";
			saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			DialogResult dialogResult = saveFileDialog1.ShowDialog();
		}

		private void saveFileDialog1_FileOk(object sender, CancelEventArgs e)
		{
			// The actual export happens here, once the user accepts the dialog; an existing file
			// at that path is overwritten.
			using (StreamWriter streamWriter = new StreamWriter(saveFileDialog1.FileName))
			{
				GridPanel primaryGrid = superGridControl1.PrimaryGrid;
				string text = "";
				foreach (GridColumn gridColumn in primaryGrid.Columns)
				{
					if (gridColumn.Visible)
					{
						text = text + gridColumn.HeaderText + ",";
					}
				}
				// Trims the trailing comma; with no visible columns the text is empty and
				// Substring throws ArgumentOutOfRangeException.
				text = text.Substring(0, text.Length - 1);
				streamWriter.WriteLine(text);
				// Only top-level rows of the primary grid are written, and deleted rows are
				// skipped.
				foreach (GridRow gridRow in primaryGrid.Rows)
				{
					string text2 = "";
					if (!gridRow.IsDeleted)
					{
						foreach (GridCell gridCell in gridRow.Cells)
						{
							if (gridCell.Visible)
							{
								// Values holding a comma, quote or line break are quoted.
								text2 = text2 + TelvoLio.Utility.Strings.CsvField(gridCell.Value) + ",";
							}
						}
						// A row with no visible cells would hit the same Substring exception.
						text2 = text2.Substring(0, text2.Length - 1);
						streamWriter.WriteLine(text2);
					}
				}
			}
		}

		private void btnPrintInvoice_Click(object sender, EventArgs e)
		{
			// Removes any grouping from the primary grid.
			superGridControl1.PrimaryGrid.SetGroup(null);
		}

		private void btnExpandCusts_Click(object sender, EventArgs e)
		{
			// Clears the editor type on every column, the same step the load handler performs.
			foreach (GridColumn obj in superGridControl1.PrimaryGrid.Columns)
			{
				obj.EditorType = null;
			}
		}

		private void btnExpandAll_Click(object sender, EventArgs e)
		{
			// The tooltip text holds the toggle state, and the button colour flips along with it.
			if (btnExpandGroups.Tooltip == "Expand All")
			{
				btnExpandGroups.TextColor = Color.Blue;
				superGridControl1.PrimaryGrid.ExpandAll();
				btnExpandGroups.Tooltip = "Collapse All";
				return;
			}
			btnExpandGroups.TextColor = Color.DarkGray;
			superGridControl1.PrimaryGrid.CollapseAll();
			btnExpandGroups.Tooltip = "Expand All";
		}

		private void btnTotalSales_Click(object sender, EventArgs e)
		{
			ButtonX buttonX = sender as ButtonX;
			GridColumn column = superGridControl1.PrimaryGrid.Columns["Realized"];
			// The button text is the state: one click groups by Realized, the next sorts by it and
			// restores the text.
			if (buttonX.Text == "Total Sales")
			{
				buttonX.Text = "Total Profit";
				superGridControl1.PrimaryGrid.SetGroup(column);
				return;
			}
			buttonX.Text = "Total Sales";
			superGridControl1.PrimaryGrid.SetSort(column);
		}

		private void btnTotalProfit_Click(object sender, EventArgs e)
		{
			ButtonX buttonX = sender as ButtonX;
			// Same toggle as above, on the Salesman column: group first, then sort.
			GridColumn column = superGridControl1.PrimaryGrid.Columns["Salesman"];
			if (buttonX.Text == "By Salesman")
			{
				buttonX.Text = "By Date";
				superGridControl1.PrimaryGrid.SetGroup(column);
				return;
			}
			buttonX.Text = "By Salesman";
			superGridControl1.PrimaryGrid.SetSort(column);
		}

		private void LoadMainGrid()
		{
			// Status, Received and Paid come back as empty string constants, not as stored values.
			string text = "SELECT Sales.REF,Sales.ID, (Customer.First+' '+Customer.Last) As Name,Sales.MakeModel AS 'Make/Model',Sales.UID AS 'Serial #', Sales.SKU,Sales.Type, '' AS Status,Sales.Lot, Sales.Cost,Sales.Profit, '' AS Received, '' AS Paid, Sales.Price, Sales.DateSS AS 'Sold Date', Sales.DateRealized AS 'Realized', Sales.Rack, user.First + ' ' + user.Last AS Salesman FROM  user INNER JOIN Sales ON user.ID=Sales.User INNER JOIN Customer ON Sales.CustID = Customer.ID";
			// Only the first page of 500 rows is fetched; the grid shows nothing beyond it.
			gridDT = dFunctions.FillPagedTable(text, 1, 500, "", "", true);
			superGridControl1.PrimaryGrid.DataSource = gridDT;
		}

		private void ExpandSalesGroup()
		{
			// Counts non-deleted top-level rows for the label, and any exception shows 0 instead.
			superGridControl1.PrimaryGrid.InvalidateLayout();
			try
			{
				GridPanel primaryGrid = superGridControl1.PrimaryGrid;
				int num = 0;
				foreach (GridRow gridRow in primaryGrid.Rows)
				{
					if (!gridRow.IsDeleted)
					{
						num++;
					}
				}
				txtTotalPrice.Text = "Total Cost: " + num.ToString();
			}
			catch
			{
				txtTotalPrice.Text = "Total Cost: 0";
			}
			superGridControl1.PrimaryGrid.InvalidateRender();
		}

		private void superGridControl1_GetGroupDetailRows(object sender, GridGetGroupDetailRowsEventArgs e)
		{
			string text = Convert.ToString(e.GridGroup.Text);
			char[] separator = new char[1]
			{
				'/'
			};
			// The group text is split at '/', and its first part picks which summary row is built.
			string[] array = text.Split(separator);
			GridPanel primaryGrid = superGridControl1.PrimaryGrid;
			if (primaryGrid.DataSource != null)
			{
				// A detail row is added only to groups that already contain rows.
				if (e.GridGroup.Rows.Count > 0)
				{
					// Colouring starts at the grouped column's index and stops two columns before
					// the last.
					int num = e.GridGroup.Column.ColumnIndex;
					List<GridRow> list = new List<GridRow>();
					GridRow item = SetEmpty();
					if (Convert.ToString(array[0]) == "Number of Sales")
					{
						// Cell 2 gets the label plus the group value, so a value of 5 gives
						// "Number of Sales 5" and null leaves just the label.
						GridCell gridCell = item.Cells[2];
						string key = "Number of Sales ";
						object groupValue = e.GridGroup.GroupValue;
						string left;
						if (groupValue == null)
						{
							left = null;
						}
						else
						{
							left = Convert.ToString(groupValue);
						}
						gridCell.Value = key + left;
						// With false, each nested group counts once, plus every visible row that
						// is not selected.
						item.Cells[3].Value = GetRowCount(e.GridGroup, false);
						for (int i = num; i < primaryGrid.Columns.Count - 2; i++)
						{
							item.Cells[i].CellStyles.Default.Background = groupBG[2];
						}
					}
					if (Convert.ToString(array[0]) == "Year")
					{
						item.Cells[2].Value = "Number of Rows";
						// With true, only visible rows that are selected are counted.
						item.Cells[3].Value = GetRowCount(e.GridGroup, true);
						for (int num2 = num; num2 < primaryGrid.Columns.Count - 2; num2++)
						{
							item.Cells[num2].CellStyles.Default.Background = groupBG[1];
						}
					}
					// If neither label matches, a blank read-only row is still attached as the
					// detail.
					list.Add(item);
					e.DetailRows = list;
				}
			}
		}

		private GridRow SetEmpty()
		{
			// The row has 20 null cells, so cell indexes used elsewhere must stay below 20.
			GridRow gridRow = new GridRow(new object[20]);
			gridRow.ReadOnly = true;
			return gridRow;
		}

		private int GetRowCount(GridGroup group, bool RowsOnly)
		{
			int num = 0;
			// Worked case: 3 visible rows with 1 selected give 2 when RowsOnly is false and 1 when
			// it is true.
			foreach (GridElement current in group.Rows)
			{
				if (current is GridGroup)
				{
					if (!RowsOnly)
					{
						num++;
						continue;
					}
				}
				GridRow gridRow = current as GridRow;
				if (gridRow != null)
				{
					if (gridRow.Visible)
					{
						if (gridRow.IsSelected == RowsOnly)
						{
							num++;
						}
					}
				}
			}
			return num;
		}

		private void GetListTot(DataRow row)
		{
			if (printLabel == null)
			{
				return;
			}
			// Each named object on the label is matched against known names; objects with other
			// names are left unchanged.
			foreach (string current in printLabel.GetObjectNames())
			{
				if (!string.IsNullOrEmpty(current))
				{
					switch (current)
					{
					case "SerialBarcode":
					case "Serial":
						printLabel.SetObjectText(current, Convert.ToString(row["UID"]));
						continue;
					case "LotBarcode":
					case "Lot":
						printLabel.SetObjectText(current, Convert.ToString(row["LOT"]));
						continue;
					case "SkuBarcode":
					case "Sku":
						printLabel.SetObjectText(current, Convert.ToString(row["SKU"]));
						continue;
					case "Salesman":
					case "SalesmanName":
						// Falls back to the Name column when Salesman is empty; a column missing
						// from the row makes the indexer throw.
						string salesman = !string.IsNullOrEmpty(Convert.ToString(row["Salesman"])) ? Convert.ToString(row["Salesman"]) : Convert.ToString(row["Name"]);
						printLabel.SetObjectText(current, salesman);
						continue;
					case "Cost":
					case "CostText":
						printLabel.SetObjectText(current, Convert.ToString(row["Cost"]));
						continue;
					case "Rack":
						// Falls back to a Location column when Rack is empty.
						string rack = !string.IsNullOrEmpty(Convert.ToString(row["Rack"])) ? Convert.ToString(row["Rack"]) : Convert.ToString(row["Location"]);
						printLabel.SetObjectText(current, rack);
						continue;
					}
				}
			}
		}

		private void superGridControl1_Paint(object sender, PaintEventArgs e)
		{
			superGridControl1.Paint -= new PaintEventHandler(superGridControl1_Paint);
			ExpandSalesGroup();
		}

		private void superGridControl1_GridCellSelectionChanged(object sender, GridCellClickEventArgs e)
		{
			int num = 0;
			// Counting happens only with exactly one selected element and a clicked cell outside
			// column 0; otherwise num stays 0 and the button hides.
			int num2 = superGridControl1.GetSelectedElements().Count;
			if (num2 == 1)
			{
				if (e.GridCell.GridColumn.ColumnIndex != 0)
				{
					for (int num3 = 0; num3 < superGridControl1.PrimaryGrid.Rows.Count; num3++)
					{
						// Column 0 is read with Convert.ToBoolean, so null counts as false and any
						// non-zero number as true.
						if (Convert.ToBoolean(superGridControl1.PrimaryGrid.GetCell(num3, 0).Value))
						{
							num++;
						}
					}
				}
			}
			if (num > 0)
			{
				btnCollapseAll.Visible = true;
				if (num == 1)
				{
					btnCollapseAll.Text = "Selected " + num.ToString() + " Sale";
					return;
				}
				btnCollapseAll.Text = "Selected " + num.ToString() + " Sales";
				return;
			}
			btnCollapseAll.Text = "Total Sales";
			btnCollapseAll.Visible = false;
		}

		private void btnTrace_Click(object sender, EventArgs e)
		{
			try
			{
				GridPanel primaryGrid = superGridControl1.PrimaryGrid;
				int num = 0;
				foreach (GridRow gridRow in primaryGrid.Rows)
				{
					// The button text decides, for every non-deleted row, whether the flag is set
					// to 1 or cleared to 0; clearing leaves num at 0.
					if (btnTrace.Text == "Expand Cust")
					{
						if (!gridRow.IsDeleted)
						{
							gridRow.Cells[0].Value = 1;
							num++;
						}
					}
					else if (!gridRow.IsDeleted)
					{
						gridRow.Cells[0].Value = 0;
					}
				}
				if (btnTrace.Text == "Expand Cust")
				{
					btnTrace.Text = "Collapse Cust";
					btnTrace.TextColor = Color.Green;
				}
				else
				{
					btnTrace.Text = "Expand Cust";
					btnTrace.TextColor = Color.Black;
				}
				// For example, 3 marked rows show "Selected 3 Sales", 1 shows "Selected 1 Sale",
				// and 0 hides the button.
				ShowSelectedCount(num);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Uses the same text rules as the selection handler.
		/// </summary>
		private void ShowSelectedCount(int count)
		{
			if (count > 0)
			{
				btnCollapseAll.Visible = true;
				if (count == 1)
				{
					btnCollapseAll.Text = "Selected " + count.ToString() + " Sale";
					return;
				}
				btnCollapseAll.Text = "Selected " + count.ToString() + " Sales";
				return;
			}
			btnCollapseAll.Text = "Total Sales";
			btnCollapseAll.Visible = false;
		}

		private void superGridControl1_GridDataFilteringComplete(object sender, GridDataFilteringCompleteEventArgs e)
		{
			// Recounts the rows after a filter changes what the grid holds.
			UpdateTotals();
		}

		private void UpdateTotals()
		{
			GridPanel primaryGrid = superGridControl1.PrimaryGrid;
			int num = 0;
			foreach (GridRow gridRow in primaryGrid.Rows)
			{
				if (!gridRow.IsDeleted)
				{
					num++;
				}
			}
			// Gives the same count as ExpandSalesGroup, but without invalidating the grid's layout
			// or render.
			txtTotalPrice.Text = "Total Cost: " + num.ToString();
		}

		protected override void Dispose(bool disposing)
		{
			// Components are disposed only on explicit disposal, not when called from a finalizer.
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

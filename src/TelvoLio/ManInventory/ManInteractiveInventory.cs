/*
 * Loads inventory rows into a DataTable, appends a boolean flag column, and binds the table to a
 * SuperGrid where items are marked by typing or scanning a code into the search box or by clicking
 * the flag column. Pressing Enter in the search box runs FindAndAddItem, which ticks the flag on
 * the first matching row or appends a new flagged row, and plays a sound when Global._Sound is
 * set. Clicking a cell in column 7 toggles that row's flag. After each change the table's changes
 * are accepted, the grid's active row is restored and focus goes back to the search box, so
 * scanning can continue without touching the mouse. The useDymo flag decides whether the action
 * buttons are shown and whether unnamed columns stay visible.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Media;
using System.Windows.Forms;
using TelvoLio.Core;
using DYMO.Label.Framework;
using DevComponents.DotNetBar.SuperGrid;
using DataAccess;

namespace TelvoLio.ManInventory
{
    /// <summary>
    /// Interactive Inventory viewer.
    /// </summary>
    public partial class ManInteractiveInventory : DevComponents.DotNetBar.OfficeForm
    {
        #region class constructors

        /// <summary>
        /// Interactive Inventory viewer
        /// </summary>
        /// <param name="dymo">Flag to set if using Dymo printer</param>
        /// <param name="MachineID">Initial machine number to query</param>
        public ManInteractiveInventory(bool dymo, string MachineID)
        {
            useDymo = dymo;
            machineID = MachineID;

            InitializeComponent();

            // ConfigureGrid reads the designer-created TAG column, so it must run after
            // InitializeComponent.
            ConfigureGrid();

        }
        #endregion

        #region variables
        private System.Drawing.StringFormat stringFormat;
        // The constructor's arguments: whether the DYMO label printer is used, and the machine to query.
        private bool useDymo;
        private string machineID;

        private int pageNumber;
        private int columnWidthTotal;
        private int rowIndex;
        private bool continuePrinting;
        private bool drawGroupHeader;
        private int cellHeight;

        // Member to hold the label
        private ILabel label;

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.PanelEx topPanel;
        private DevComponents.DotNetBar.PanelEx bottomPanel;
        private DevComponents.DotNetBar.LabelX searchLabel;
        private DevComponents.DotNetBar.Controls.TextBoxX searchTextBox;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl gridControl;
        private DevComponents.DotNetBar.ButtonX printButton;
        private System.Drawing.Printing.PrintDocument printDocument;
        private System.Windows.Forms.DataGridView dataGrid;
        private DevComponents.DotNetBar.Validator.Highlighter validationHighlighter;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem removeMenuItem;
        private DevComponents.DotNetBar.ButtonX addButton;
        private DevComponents.DotNetBar.ButtonX actionButton;
        private DevComponents.DotNetBar.ButtonX actionButton2;
        private DevComponents.DotNetBar.SuperGrid.GridColumn nameColumn;
        private DevComponents.DotNetBar.SuperGrid.GridColumn codeColumn;
        private DevComponents.DotNetBar.SuperGrid.GridColumn descriptionColumn;
        private DevComponents.DotNetBar.SuperGrid.GridColumn priceColumn;
        private DevComponents.DotNetBar.SuperGrid.GridColumn quantityColumn;
        private DevComponents.DotNetBar.SuperGrid.GridColumn locationColumn;
        private DevComponents.DotNetBar.SuperGrid.GridColumn statusColumn;
        private DevComponents.DotNetBar.SuperGrid.GridColumn dateColumn;
        private DevComponents.DotNetBar.SuperGrid.GridColumn notesColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn legacyNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn legacyCodeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn legacyQuantityColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn legacyPriceColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn legacyLocationColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn legacyNotesColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn selectedColumn;

        // Member to receive the data from the database
        private SqlDataAccess dataSource = new SqlDataAccess();
        private System.Data.DataTable gridData = new DataTable();

        private ArrayList columnLefts = new ArrayList();
        private ArrayList columnWidths = new ArrayList();

        #endregion

        #region Event Handlers
        /// <summary>
        /// Reuses an already open form whose Text is "HelpForm"; if none is open, the freshly
        /// created instance is shown instead.
        /// </summary>
        private void ShowHelpForm(object sender, HelpEventArgs hlpevent)
        {
            WebHelp.HelpForm f = new WebHelp.HelpForm();
            foreach (Form frm in Application.OpenForms) {
                if (frm.Text == "HelpForm") {
                    f = frm as WebHelp.HelpForm;
                    break;
                }
            }

            f.ShowHelpTopic("interhelp.htm");
            f.BringToFront();
            f.Show();
            f.Activate();

        }
        private void ConfigureGrid()
        {
            GridColumn tagColumn = gridControl.PrimaryGrid.Columns["TAG"];
            // The TAG column shows images from imageList, stretched to fit the cell.
            tagColumn.EditorType = typeof(ImageListEditor);
            tagColumn.EditorParams = new object[] { imageList, ImageSizeMode.Stretch };
        }

        private void PopulateItemGrid(object sender, EventArgs e)
        {
            // Each call replaces gridData with a freshly loaded table, discarding any flags set
            // earlier.
            gridData = dataSource.LoadAllRows();
            // FindAndAddItem appends rows of eight values whose last value is this flag, and both
            // handlers address the flag as column 7.
            gridData.Columns.Add(ResourceStrings.GetString(66312), typeof(bool));

            gridControl.PrimaryGrid.DataSource = gridData;

            actionButton2.Visible = useDymo;
            actionButton.Visible = useDymo;

            // Set the read only columns
            foreach (GridColumn col in gridControl.PrimaryGrid.Columns)
            {
                // Every column gets the same setting: read-only when ReadCount returns nonzero,
                // editable when it returns zero.
                col.ReadOnly = dataSource.ReadCount() != 0;

                // Clearing every other editor keeps only the image editor that ConfigureGrid set
                // on TAG.
                if (col.Name != "TAG")
                    col.EditorType = null;

                // Without DYMO, columns whose Name is empty are hidden.
                if (!useDymo)
                {
                    if (col.Name == string.Empty)
                    {
                        col.Visible = false;
                    }
                }
            }
        }

        private void UpdateControlVisibility(object sender, EventArgs e)
        {
            topPanel.Visible = true;
            bottomPanel.Visible = true;

            searchTextBox.Focus();
        }

        private void HandleSearchKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The code is trimmed before lookup; an appended row counts as not found, so it
                // plays the ItemNotFound sound.
                if (FindAndAddItem(searchTextBox.Text.Trim()))
                {
                    if (Global._Sound)
                    {
                        new SoundPlayer(Properties.Resources.ItemFound).Play();
                    }
                }
                else if (Global._Sound)
                {
                    new SoundPlayer(Properties.Resources.ItemNotFound).Play();
                }

                // Marks the Enter key as handled and suppresses its key press so the text box does
                // not process it further.
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        private bool FindAndAddItem(string code)
        {
            bool found = false;
            // The first visible row is remembered so the view can be put back after the table
            // changes.
            int currentRow = gridControl.PrimaryGrid.FirstOnScreenRowIndex;

            for (int i = 0; i < gridControl.PrimaryGrid.Rows.Count; i++)
            {
                // Linear scan on column 0 with an exact, case-sensitive comparison; only the first
                // matching row is flagged.
                if (gridControl.PrimaryGrid.GetCell(i, 0).Value.ToString() == code)
                {
                    // The flag is set, not toggled, so scanning an already marked code leaves it
                    // marked.
                    gridControl.PrimaryGrid.GetCell(i, 7).Value = true;
                    searchTextBox.Text = string.Empty;
                    found = true;
                    gridData.AcceptChanges();
                    break;
                }
            }

            if (!found)
            {
                // An unknown code becomes a new row, e.g. "X1" gives X1, resource text 66520, five
                // empty strings, then true for the flag.
                gridData.Rows.Add(new object[]
                {
                    code,
                    ResourceStrings.GetString(66520),
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    true
                });
                // Accepting changes leaves the appended row in the unchanged state, like the
                // loaded rows.
                gridData.AcceptChanges();
                searchTextBox.Text = string.Empty;
            }

            // Makes the row that was first on screen before the search the active row again.
            gridControl.PrimaryGrid.SetActiveRow(gridControl.PrimaryGrid.GetRowFromIndex(currentRow));
            searchTextBox.Focus();

            // Returns true only when an existing row matched.
            return found;
        }
        #endregion

        #region Grid Event
        private void HandleGridCellClick(object sender, GridCellClickEventArgs e)
        {
            int clickedRow = e.GridCell.RowIndex;
            int activeColumn = gridControl.ActiveCell.ColumnIndex;

            // Only clicks made while the active cell is in column 7 change a flag.
            if (activeColumn == 7)
            {
                int row = e.GridCell.GridRow.RowIndex;
                if (row != -1)
                {
                    // A value equal to resource string 66539 becomes false; any other value,
                    // including false, becomes true.
                    if (gridControl.PrimaryGrid.GetCell(row, 7).Value.ToString() == ResourceStrings.GetString(66539))
                    {
                        gridControl.PrimaryGrid.GetCell(row, 7).Value = false;
                    }
                    else
                    {
                        gridControl.PrimaryGrid.GetCell(row, 7).Value = true;
                    }

                    searchTextBox.Text = string.Empty;
                    gridData.AcceptChanges();
                    // The clicked cell's row index is used to make that row active again after the
                    // change is committed.
                    gridControl.PrimaryGrid.SetActiveRow(gridControl.PrimaryGrid.GetRowFromIndex(clickedRow));
                }
            }

            // Focus returns to the search box after any click, whether or not a flag changed.
            searchTextBox.Focus();
        }
        #endregion
    }
}

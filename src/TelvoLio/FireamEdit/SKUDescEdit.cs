/*
 * Shows rows from a descriptive-narrative detail source in a SuperGrid, lets the user bulk-fill
 * selected cells from two text boxes, checks each edited value with a permission query, and writes
 * the grid's table back through the same DBConnect. The constructor creates dbConnect and sets
 * restrictColumns from a settings row. LoadSkuGrid reads restrictColumns, binds narrativeTable to
 * the grid, and then fills the description-type combo. RefreshSkuData reads the table back from
 * the grid's DataSource, so binding has to happen before saving. A rejected edit increases
 * alertCount, shows a desktop alert and clears the cell.
 */
#region Using Directives

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using Singletons;
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

#endregion

namespace TelvoLio.FireamEdit;

public partial class SKUDescEdit : OfficeForm
{
    /// <summary>
    /// Backing table for the grid. It is replaced on load and taken again from the grid's
    /// DataSource before saving.
    /// </summary>
    private DataTable narrativeTable;
    /// <summary>
    /// Description-type rows. Only their description text goes into the DescTypeList combo, so the
    /// type id is not kept with each item.
    /// </summary>
    private DataTable descTypeTable;
    /// <summary>
    /// The one data gateway for loading, permission checks and saving. Its ReadOnly flag decides
    /// whether grid columns can be edited.
    /// </summary>
    private DBConnect dbConnect;
    /// <summary>
    /// Set once in the constructor. When true, LoadSkuGrid sets the visibility of the enabled,
    /// visible and print columns.
    /// </summary>
    private bool restrictColumns;
    /// <summary>
    /// Running count passed to Alert.Create. It grows with each rejected value and is never reset
    /// while the form is open.
    /// </summary>
    private long alertCount;
    private IContainer components;
    private PanelEx topPanel;
    private TableLayoutPanel mainLayout;
    private ButtonX topButton;
    private PanelEx gridPanel;
    private SuperGridControl skuGrid;
    private GridColumn gridColumn1;
    private GridColumn gridColumn2;
    private GridColumn gridColumn3;
    private GridColumn gridColumn4;
    private GridColumn gridColumn5;
    private GridColumn gridColumn6;
    private GridColumn gridColumn7;
    private GridColumn gridColumn8;
    private GridColumn gridColumn9;
    private GridColumn gridColumn10;
    private GridColumn gridColumn11;
    private GridColumn gridColumn12;
    private GridColumn gridColumn13;
    private GridColumn gridColumn14;
    private GridColumn gridColumn15;
    private GridColumn gridColumn16;
    private GridColumn gridColumn17;
    private GridColumn gridColumn18;
    private GridColumn gridColumn19;
    private GridColumn gridColumn20;
    private GridColumn gridColumn21;
    private GridColumn gridColumn22;
    private GridColumn gridColumn23;
    private GridColumn gridColumn24;
    private GridColumn gridColumn25;
    private GridColumn gridColumn26;
    private GridColumn gridColumn27;
    private GridColumn gridColumn28;
    private GridColumn gridColumn29;
    private GridColumn gridColumn30;
    private GridColumn gridColumn31;
    private GridColumn gridColumn32;
    private GridColumn gridColumn33;
    private GridColumn gridColumn34;
    private GridColumn gridColumn35;
    private GridColumn gridColumn36;
    private GridColumn gridColumn37;
    private GridColumn gridColumn38;
    private GridColumn gridColumn39;
    private TableLayoutPanel bottomLayout;
    private ButtonX closeButton;
    private TableLayoutPanel editLayout;
    private Panel codePanel;
    private TextBoxX codeBox;
    private ButtonX codeButton;
    private Panel descPanel;
    private ButtonX descButton;
    private TextBoxX descBox;
    private GridColumn enabledColumn;
    private GridColumn visibleColumn;
    private GridColumn printColumn;
    private GridColumn reserveColumn;

    public SKUDescEdit()
    {
        // Created before InitializeComponent, so it already exists when any handler hooked up
        // there runs.
        dbConnect = new DBConnect("ItemDesriptiveNarrDetail");
        InitializeComponent();
        // String equality becomes 1 or 0 and is compared with a flag value. If the flag returned
        // 0, a match would give 1 > 0 and set restrictColumns, while a mismatch would give 0 > 0
        // and leave it false.
        if ((string.Equals(Globals.SettingsTable.Rows[IntConstants.GetFlag(61388)][StringResources.GetString(11701)].ToString(),
                StringResources.GetString(242229)) ? 1 : 0) > IntConstants.GetFlag(61392))
        {
            restrictColumns = true;
        }
    }

    #region Methods

    private void LoadSkuGrid(object sender, EventArgs e)
    {
        // Each of the three columns is shown only when its flag is nonzero. When restrictColumns
        // is false, their designer visibility stays as it is.
        if (restrictColumns == true)
        {
            enabledColumn.Visible = IntConstants.GetFlag(60116) != 0;
            visibleColumn.Visible = IntConstants.GetFlag(60120) != 0;
            printColumn.Visible = IntConstants.GetFlag(60124) != 0;
        }

        var filter = "";
        // Fetched with an empty filter and blank string arguments. The result replaces the field
        // and becomes the grid's data source.
        narrativeTable =
            dbConnect.GetData(filter, IntConstants.GetFlag(60128), IntConstants.GetFlag(60132), "", "",
                "", IntConstants.GetFlag(60136) != 0);
        skuGrid.PrimaryGrid.DataSource = narrativeTable;
        foreach (GridColumn gridColumn in skuGrid.PrimaryGrid.Columns)
        {
            // Every column, the combo column included, takes dbConnect's ReadOnly state, so a
            // read-only connection locks the whole grid.
            gridColumn.ReadOnly = dbConnect.ReadOnly;

            // Clears any filter left from an earlier binding, so all fetched rows show.
            gridColumn.FilterExpr = null;
        }

        // Runs after binding because it looks up the DescTypeList column by name on the bound
        // grid.
        LoadDescriptionTypes();
    }

    private void LoadDescriptionTypes()
    {
        // The as-cast gives null when the column's editor is another type. The type table is then
        // still fetched, but no items are added.
        var gridComboBoxExEditControl =
            skuGrid.PrimaryGrid.Columns["DescTypeList"].EditControl as GridComboBoxExEditControl;
        // Rows whose description is empty are excluded. Rows where it is NULL are excluded too,
        // because NULL fails the <> comparison in SQL.
        var selectCommand =
            "SELECT DescriptiveNarrativetypeId,DesriptiveNarrativeDesc FROM DimDescriptiveNarrativeType WHERE DesriptiveNarrativeDesc <> ''";

        descTypeTable =
            dbConnect.GetData(selectCommand, IntConstants.GetFlag(60140), IntConstants.GetFlag(60144), "", "", "",
                IntConstants.GetFlag(60148) != 0);
        if (gridComboBoxExEditControl != null)
        {
            foreach (DataRow dataRow in descTypeTable.Rows)
            {
                gridComboBoxExEditControl.Items.Add(dataRow["DesriptiveNarrativeDesc"].ToString());
            }

            gridComboBoxExEditControl.AutoCompleteMode = (AutoCompleteMode)IntConstants.GetFlag(60152);
            gridComboBoxExEditControl.AutoCompleteSource = (AutoCompleteSource)IntConstants.GetFlag(60156);
        }
    }

    /// <summary>
    /// Only moves input focus to the grid.
    /// </summary>
    private void ReadGridSelection(object sender, EventArgs e)
    {
        var focused = skuGrid.Focus();
    }

    private void SuperGridControl1_GridPlayingSound(object sender, GridPlayingSoundEventArgs e)
    {
        // Grid sounds are suppressed when the flag is nonzero.
        e.Cancel = IntConstants.GetFlag(60160) != 0;
    }

    private void RefreshSkuData(object sender, EventArgs e)
    {
        // The cast needs the grid to be bound to a DataTable, which LoadSkuGrid does. The table is
        // renamed before it is handed to UpdateData.
        narrativeTable = (DataTable)skuGrid.PrimaryGrid.DataSource;
        narrativeTable.TableName = "Window Filter Applied";
        var isSuccess = dbConnect.UpdateData(narrativeTable, IntConstants.GetFlag(60164) != 0);
    }

    /// <summary>
    /// Clears the filter on every column of the primary grid, whether or not the column is
    /// selected.
    /// </summary>
    private void ClearSelectedColumns(object sender, EventArgs e)
    {
        foreach (GridColumn gridColumn in skuGrid.PrimaryGrid.Columns)
        {
            gridColumn.FilterExpr = null;
        }
    }

    /// <summary>
    /// Fills every selected cell with descBox's text when its button is clicked. Cells are written in
    /// selection order until the first one outside the allowed column. The loop stops there with
    /// one message, so cells already filled keep the new text. The text box is cleared even when
    /// nothing was written.
    /// </summary>
    private void ValidateCodeCells(object sender, EventArgs e)
    {
        foreach (GridCell gridCell in skuGrid.PrimaryGrid.GetSelectedCells())
        {
            if (gridCell.ColumnIndex != IntConstants.GetFlag(60168))
            {
                var unused3 = MessageBox.Show(StringResources.GetString(256884), StringResources.GetString(257022),
                    (MessageBoxButtons)IntConstants.GetFlag(60172), (MessageBoxIcon)IntConstants.GetFlag(60176),
                    (MessageBoxDefaultButton)IntConstants.GetFlag(60180));
                break;
            }

            gridCell.Value = descBox.Text;
        }

        // Cleared after the loop, whether it wrote every cell, some of them, or none.
        descBox.Text = string.Empty;
    }

    private void OnCellValueChanged(object sender, GridCellValueChangedEventArgs e)
    {
        // Empty values skip the permission query. If clearing a rejected cell raises this event
        // again, the handler returns here at once.
        if (string.IsNullOrEmpty(e.GridCell.Value.ToString()))
        {
            return;
        }

        // Sends the new value as the fourth argument of a ValidatePermission query. It reads one
        // cell of the first result row selected by flag indexes and converts it to bool; false
        // means rejected.
        if (!Convert.ToBoolean(dbConnect.GetData("ValidatePermission",
                IntConstants.GetFlag(60184), IntConstants.GetFlag(60188),
                e.GridCell.Value.ToString(), "", "",
                IntConstants.GetFlag(60192) != 0).Rows[IntConstants.GetFlag(60196)][IntConstants.GetFlag(60200)]))
        {
            // Grows by a flag amount, and the new total goes to the alert.
            alertCount += IntConstants.GetFlag(60204);

            Alert.Create(StringResources.GetString(257245),
                alertCount, IntConstants.GetFlag(60208), IntConstants.GetFlag(60212),
                (eDesktopAlertColor)IntConstants.GetFlag(60216), (eAlertPosition)IntConstants.GetFlag(60220)).Show();
            // Blanking the cell throws away the rejected value.
            e.GridCell.Value = string.Empty;
        }
    }

    private void OnCellEditEnded(object sender, GridEditEventArgs e) { }

    /// <summary>
    /// Does the same bulk copy as the description button's handler, but uses codeBox. The same
    /// stop-at-first-wrong-column rule applies, and the box is always cleared afterwards.
    /// </summary>
    private void ValidateDescCells(object sender, EventArgs e)
    {
        // Same loop as the other bulk-fill handler, but it checks its own column flag and copies
        // codeBox.
        foreach (GridCell gridCell in skuGrid.PrimaryGrid.GetSelectedCells())
        {
            if (gridCell.ColumnIndex != IntConstants.GetFlag(60224))
            {
                MessageBox.Show(StringResources.GetString(256884), StringResources.GetString(257022),
                    (MessageBoxButtons)IntConstants.GetFlag(60228), (MessageBoxIcon)IntConstants.GetFlag(60232),
                    (MessageBoxDefaultButton)IntConstants.GetFlag(60236));
                break;
            }

            gridCell.Value = codeBox.Text;
        }

        codeBox.Text = string.Empty;
    }

    #endregion

    #region Dispose

    ///------------------------------------------------------------------------
    /// <summary> Clean up any resources being used. </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false. </param>
    protected override void Dispose(bool disposing)
    {
        // The designer container is disposed only on an explicit Dispose, not from a finalizer.
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        // The base form is disposed in both cases.
        base.Dispose(disposing);
    }

    #endregion
}

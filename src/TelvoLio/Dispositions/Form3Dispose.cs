/*
 * Loads a table through QueryExecutor into entryGrid and, when a row of that grid is pressed,
 * fills the edit boxes and lineItemsGrid for the page id read from that row. LoadPages runs from
 * OnFormShown and OnDateChanged. OnGridMouseDown fetches the chosen page's rows into sourceTable,
 * then calls LoadLineItems for the second grid. Every query goes through the shared connection
 * field. The hasChanges flag, set on grid clicks and in ClearInputs2, decides whether OnFormShown
 * reloads.
 */
using System.Text;
using System.Runtime.CompilerServices;
using System;
using System.Data;
using System.Windows.Forms;
using System.Runtime;
using DevComponents.Editors.DateTimeAdv;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;
using App.Payments.Receipts;
namespace TelvoLio.Dispositions
{
    public partial class Form3Dispose : UserControl
    {
        /// <summary>
        /// Result of the latest LoadPages query, handed to entryGrid; it keeps its old value when
        /// the query throws.
        /// </summary>
        private DataTable pagesTable;
        /// <summary>
        /// Rows fetched for the page picked in entryGrid; OnGridMouseDown reads the edit-box values
        /// from fixed row positions in it.
        /// </summary>
        private DataTable sourceTable;
        /// <summary>
        /// Line items of the selected page, replaced on each LoadLineItems call and handed to
        /// lineItemsGrid.
        /// </summary>
        private DataTable changedTable;
        /// <summary>
        /// When true, OnFormShown skips its reload; OnGridMouseDown and ClearInputs2 assign it from
        /// configured constants.
        /// </summary>
        private bool hasChanges;
        private long lastRefreshTicks;
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel layoutPanel;
        private Panel headerPanel;
        private Panel gridPanel;
        private DataGridViewX entryGrid;
        private Panel filterPanel;
        private TelvoLio.Controls.TextBoxBase fromBox;
        private TelvoLio.Controls.TextBoxBase toBox;
        private Panel editPanel;
        private LabelX label1;
        private LabelX label2;
        private TextBoxX amountTextBox;
        private LabelX label3;
        private LabelX label4;
        private TextBoxX codeBox;
        private TextBoxX amountTextBox2;
        private TextBoxX dateTextBox;
        private TextBoxX descriptionTextBox;
        private ButtonX saveButton;
        private LabelX label5;
        private ButtonX closeButton;
        private LabelX label6;
        private DateTimeInput dateInput;
        private LabelX label7;
        private TextBoxX noteTextBox;
        private PanelEx detailsPanel;
        private DataGridViewX lineItemsGrid;
        private DataGridViewTextBoxColumn lineColumn1;
        private DataGridViewTextBoxColumn lineColumn2;
        private DataGridViewTextBoxColumn lineColumn3;
        private DataGridViewTextBoxColumn lineColumn4;
        private DataGridViewTextBoxColumn lineColumn5;
        private DataGridViewTextBoxColumn lineColumn6;
        private DataGridViewTextBoxColumn lineColumn7;
        private DataGridViewTextBoxColumn lineColumn8;
        private System.Windows.Forms.Timer refreshTimer;
        private ContextMenuStrip gridContextMenu;
        private ToolStripMenuItem deleteMenuItem;
        private TelvoLio.Controls.TextBoxBase messageBox;
        private LabelX label8;
        private TelvoLio.Controls.TextBoxBase referenceBox;
        private LabelX label9;
        private DataGridViewTextBoxColumn entryColumn1;
        private DataGridViewTextBoxColumn entryColumn2;
        private DataGridViewTextBoxColumn entryColumn3;
        private DataGridViewTextBoxColumn entryColumn4;
        private DataGridViewTextBoxColumn entryColumn5;
        private DataGridViewTextBoxColumn entryColumn6;
        private DataGridViewTextBoxColumn entryColumn7;
        private DataGridViewTextBoxColumn entryColumn8;
        private DataGridViewTextBoxColumn entryColumn9;
        private DataGridViewTextBoxColumn entryColumn10;
        private DataGridViewTextBoxColumn entryColumn11;
        private DataGridViewTextBoxColumn entryColumn12;
        private DataGridViewTextBoxColumn column21;
        /// <summary>
        /// One connection built when the control is created and shared by every query in this
        /// class.
        /// </summary>
        private DBConnect connection = new DBConnect(DefaultValues.GetString(30596));
        private CustomerReportExporter session = new CustomerReportExporter();
        private DataTable emptyTable = new DataTable();
        public Form3Dispose()
        {
            this.InitializeComponent();
        }

        private void OnDateChanged(object sender, EventArgs e)
        {
            // dateInput goes to EmberOutpost before the reload and to BirchWaypoint after it; the
            // query itself receives no value from dateInput.
            EmberOutpost.Invoke(dateInput, DuneFactory.Call());
            LoadPages();
            BirchWaypoint.Invoke(dateInput, DuneFactory.Call());
        }

        private void OnFormShown(object sender, EventArgs e)
        {
            if (hasChanges)
            {
                return;
            }

            // A second early exit, taken when Holder117 returns true for the value from
            // InstanceHolder011 and a configured string.
            if (Holder117.Call(InstanceHolder011.Call(), DefaultValues.GetString(47806)))
            {
                return;
            }

            // Any failure in the load is discarded, so entryGrid keeps whatever it showed before.
            try
            {
                LoadPages();
            }
            catch
            {
            }
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            InstanceHolder0894.Invoke(SingletonHolder068.Call(this));
        }

        private void LoadPages()
        {
            // No page id is passed here; the arguments are fixed constants and empty strings, so
            // every call runs the same query.
            pagesTable = QueryExecutor.Invoke(connection, DefaultValues.GetString(81787), ConstantResolver.ReadInt32(33032), ConstantResolver.ReadInt32(33036), "", "", "", ConstantResolver.ReadInt32(33040) != 0);
            ResourceToken31.Invoke(entryGrid, pagesTable);
        }

        private void OnGridMouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Assigned first, so the flag changes even when a later step in this handler
                // throws.
                hasChanges = ConstantResolver.ReadInt32(33044) != 0;
                // The row index comes from entryGrid through several helpers and selects the row
                // whose id cell is read next.
                int rowIndex = SingletonHolder131.Invoke(InstanceHolder1354.Invoke(InstanceHolder083.Invoke(entryGrid), ConstantResolver.ReadInt32(33048)));
                var selectedRow = GridSelectionWrapper.Invoke(CellAccessor.Invoke(entryGrid), rowIndex);
                // The cell found by a configured column key becomes pageId, which drives both the
                // sourceTable query and LoadLineItems.
                int pageId = DialogInfoFactory.Call(CellValueReader.Invoke(FirstItemSelector.Invoke(ColumnReader.Invoke(selectedRow), DefaultValues.GetString(2289))));
                sourceTable = InstanceHolder0024.Invoke(connection, pageId);
                var sourceRows = TableRowsAccessor.Invoke(sourceTable);
                // Boxes are filled only when the page's table has more rows than a configured
                // threshold; otherwise they keep the previous page's text.
                if (RowCounter.Invoke(sourceRows) > ConstantResolver.ReadInt32(33052))
                {
                    // Each box reads one named column from a fixed row; these first three pass the
                    // converted value through SingletonHolder055, the next two use it directly.
                    TextSetter.Invoke(amountTextBox2, SingletonHolder055.Invoke(CellValueConverter.Invoke(RowValueGetter.Invoke(RowIndexer.Invoke(sourceRows, ConstantResolver.ReadInt32(33056)), DefaultValues.GetString(81894)))));
                    TextSetter.Invoke(descriptionTextBox, SingletonHolder055.Invoke(CellValueConverter.Invoke(RowValueGetter.Invoke(RowIndexer.Invoke(sourceRows, ConstantResolver.ReadInt32(33060)), DefaultValues.GetString(81913)))));
                    TextSetter.Invoke(codeBox, SingletonHolder055.Invoke(CellValueConverter.Invoke(RowValueGetter.Invoke(RowIndexer.Invoke(sourceRows, ConstantResolver.ReadInt32(33064)), DefaultValues.GetString(6851)))));
                    TextSetter.Invoke(amountTextBox, CellValueConverter.Invoke(RowValueGetter.Invoke(RowIndexer.Invoke(sourceRows, ConstantResolver.ReadInt32(33068)), DefaultValues.GetString(20785))));
                    TextSetter.Invoke(noteTextBox, CellValueConverter.Invoke(RowValueGetter.Invoke(RowIndexer.Invoke(sourceRows, ConstantResolver.ReadInt32(33072)), DefaultValues.GetString(81942))));
                    // Must run before the next line so the value taken from lineItemsGrid belongs
                    // to the newly selected page.
                    LoadLineItems(pageId);
                    int lineCount = Holder024.Invoke(CellAccessor.Invoke(lineItemsGrid));
                    TextSetter.Invoke(dateTextBox, ByRefHelper.Call(ref lineCount));
                    BirchQuarry.Invoke(lineItemsGrid);
                    // These run only after every box and the grid are filled, so an exception
                    // earlier leaves detailsPanel and saveButton as they were.
                    ControlEnabler.Invoke(detailsPanel, ConstantResolver.ReadInt32(33076) != 0);
                    ButtonEnabler.Invoke(saveButton, ConstantResolver.ReadInt32(33080) != 0);
                    Holder131.Invoke(saveButton);
                }
            }
            catch
            {
            }
        }

        private void ClearInputs2()
        {
            // Empties both filter boxes, then resets hasChanges from a configured constant, which
            // OnFormShown's guard then follows.
            TextSetter.Invoke(toBox, string.Empty);
            TextSetter.Invoke(fromBox, string.Empty);
            hasChanges = ConstantResolver.ReadInt32(33084) != 0;
        }

        private void LoadLineItems(int pageId)
        {
            // Same query helper as LoadPages, but the selected pageId is passed as the first
            // value, so the rows depend on the page.
            changedTable = QueryExecutor.Invoke(connection, DefaultValues.GetString(81957), pageId, ConstantResolver.ReadInt32(33088), "", "", "", ConstantResolver.ReadInt32(33092) != 0);
            ResourceToken31.Invoke(lineItemsGrid, changedTable);
        }
    }
}

/*
 * A Windows Forms user control that fills a grid from a database query when it loads, and fills a
 * set of detail text boxes when a grid row is clicked. The click runs a second query keyed on a
 * cell of the selected row. When that query returns the expected number of rows, the boxes come
 * from its result; otherwise they are copied from the grid's own cells. Both queries share the
 * single connection field. Query text, row and column positions and flag values are all looked up
 * through DefaultValues.GetString and ConstantResolver.ReadInt32, so behaviour depends on what
 * those lookups return.
 */
using App.Payments.Receipts;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Controls;
using TextBoxBase = TelvoLio.Controls.TextBoxBase;

namespace TelvoLio.Dispositions
{
    public partial class GSReturn : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Holds the result of LoadGridData and is what detailGrid is bound to; each load replaces
        /// it.
        /// </summary>
        private DataTable reportTable;
        private DataTable detailTable;
        private long pendingTotal = 0;
        private int rowCount = 0;
        private bool isReadOnly = false;
        /// <summary>
        /// Set from resolved constants, both when a row is clicked and after a confirmed reset.
        /// </summary>
        private bool isFiltered = false;
        private IContainer components;
        private ButtonX closeButton;
        private ButtonX printButton;
        private LabelX label1;
        private DateTimeInput dateInput;
        private TextBoxX statusBox;
        private LabelX label2;
        private LabelX label3;
        private LabelX label4;
        private TextBoxX codeBox;
        private TextBoxX referenceBox;
        private TextBoxX nameBox;
        private LabelX label5;
        private LabelX label6;
        private LabelX label7;
        private DataGridViewX detailGrid;
        private TextBoxX amountBox;
        private TextBoxX remarksBox;
        private DataGridViewTextBoxColumn gridColumn1;
        private DataGridViewTextBoxColumn gridColumn2;
        private DataGridViewTextBoxColumn gridColumn3;
        private DataGridViewTextBoxColumn gridColumn4;
        private DataGridViewTextBoxColumn gridColumn5;
        private DataGridViewTextBoxColumn gridColumn6;
        private DataGridViewTextBoxColumn gridColumn7;
        private DataGridViewTextBoxColumn gridColumn8;
        private DataGridViewTextBoxColumn gridColumn9;
        private DataGridViewTextBoxColumn gridColumn10;
        private DataGridViewTextBoxColumn gridColumn11;
        private DataGridViewTextBoxColumn gridColumn12;
        private DataGridViewTextBoxColumn gridColumn13;
        private DataGridViewTextBoxColumn gridColumn14;
        private DataGridViewTextBoxColumn gridColumn15;
        private TableLayoutPanel layoutTable;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private TextBoxBase entryBox1;
        private TextBoxBase entryBox2;
        private TextBoxBase entryBox3;
        private TextBoxBase entryBox4;
        private TextBoxBase entryBox5;
        private TextBoxBase entryBox6;
        private TextBoxBase entryBox7;
        private TextBoxBase entryBox8;
        private System.Windows.Forms.Timer refreshTimer;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem copyMenuItem;
        private Command saveCommand;
        /// <summary>
        /// Created during field initialization, before the constructor body runs, and reused by
        /// every query in this control.
        /// </summary>
        DBConnect connection = new DBConnect(DefaultValues.GetString(30596));
        private CustomerReportExporter rowHandler = new CustomerReportExporter();
        /// <summary>
        /// Both values are computed once, when the control is constructed, and are not refreshed
        /// afterwards.
        /// </summary>
        private int dispositionCode = InvoiceOptions.Get();
        private int recordId = ConstantResolver.ReadInt32(37772);

        public GSReturn()
        {
            // Creates the designer-defined controls; the handlers below read and write the grid
            // and text boxes it sets up.
            InitializeComponent();
        }
        /// <summary>
        /// Load UI component.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            // The grid load sits between two calls on dateInput that use the same DuneFactory
            // value, so this order is kept.
            EmberOutpost.Invoke(dateInput, DuneFactory.Get());
            LoadGridData();
            BirchWaypoint.Invoke(dateInput, DuneFactory.Get());
        }

        private void LoadGridData()
        {
            string query = DefaultValues.GetString(83697);
            // Runs the query with three empty string arguments; the last argument is true only
            // when the resolved constant is non-zero. The table is stored in the field before it
            // is bound, so later code can use it.
            reportTable = QueryExecutor.Invoke(connection, query,
                    ConstantResolver.ReadInt32(35252), ConstantResolver.ReadInt32(35256), "", "", "", ConstantResolver.ReadInt32(35260) != 0);
            ResourceToken31.Invoke(detailGrid, reportTable);
        }

        /// <summary>
        /// Occurs when this control is requesting help.
        /// </summary>
        private void HandleHelpRequest(object sender, HelpEventArgs hlpevent)
        {
            // Help handling is passed on entirely; this control adds nothing of its own.
            InstanceHolder0894.Invoke(SingletonHolder068.Get(this));
        }

        /// <summary>
        /// Looks up the clicked row's details and fills the detail fields.
        /// </summary>
        private void HandleSearchClick(object sender, MouseEventArgs e)
        {
            // Runs outside the try block, so it takes effect even when the lookup below throws and
            // the exception is swallowed.
            ClearDetailFields();
            try
            {
                isFiltered = ConstantResolver.ReadInt32(35264) != 0;
                // The third query argument is the text of a cell in the selected grid row, which
                // ties the lookup to the row that was clicked.
                DataTable details = QueryExecutor.Invoke(connection, DefaultValues.GetString(87435),
                                                          ConstantResolver.ReadInt32(35268), ConstantResolver.ReadInt32(35272),
                                                          SelectedCellText(ConstantResolver.ReadInt32(35276), ConstantResolver.ReadInt32(35280)),
                                                          "", "", ConstantResolver.ReadInt32(35284) != 0);
                // Only an exact match between the returned row count and the resolved constant
                // uses the query result. Any other count, larger or smaller, falls back to the
                // grid's cells.
                if (RowCounter.Invoke(TableRowsAccessor.Invoke(details)) == ConstantResolver.ReadInt32(35288))
                {
                    // All six boxes read from query rows picked by resolved indexes, each using a
                    // named column.
                    TextSetter.Invoke(referenceBox, RowFieldText(details, ConstantResolver.ReadInt32(35292), DefaultValues.GetString(3030)));
                    TextSetter.Invoke(codeBox, RowFieldText(details, ConstantResolver.ReadInt32(35296), DefaultValues.GetString(1308)));
                    TextSetter.Invoke(nameBox, RowFieldText(details, ConstantResolver.ReadInt32(35300), DefaultValues.GetString(14541)));
                    TextSetter.Invoke(amountBox, RowFieldText(details, ConstantResolver.ReadInt32(35304), DefaultValues.GetString(1323)));
                    TextSetter.Invoke(remarksBox, RowFieldText(details, ConstantResolver.ReadInt32(35308), DefaultValues.GetString(1332)));
                    TextSetter.Invoke(statusBox, RowFieldText(details, ConstantResolver.ReadInt32(35312), DefaultValues.GetString(1343)));

                    // The enabled state of both buttons comes from resolved flags, not from the
                    // data that was read.
                    ControlEnabler.Invoke(printButton, ConstantResolver.ReadInt32(35316) != 0);
                    ControlEnabler.Invoke(closeButton, ConstantResolver.ReadInt32(35320) != 0);
                }
                else
                {
                    // In the fallback, an exception part way through keeps the boxes already set.
                    // The boxes after it and both button states are left untouched.
                    try
                    {
                        TextSetter.Invoke(referenceBox, SelectedCellText(ConstantResolver.ReadInt32(35324), ConstantResolver.ReadInt32(35328)));
                        TextSetter.Invoke(codeBox, SelectedCellText(ConstantResolver.ReadInt32(35332), ConstantResolver.ReadInt32(35336)));
                        TextSetter.Invoke(nameBox, SelectedCellText(ConstantResolver.ReadInt32(35340), ConstantResolver.ReadInt32(35344)));
                        TextSetter.Invoke(amountBox, SelectedCellText(ConstantResolver.ReadInt32(35348), ConstantResolver.ReadInt32(35352)));
                        TextSetter.Invoke(remarksBox, SelectedCellText(ConstantResolver.ReadInt32(35356), ConstantResolver.ReadInt32(35360)));
                        TextSetter.Invoke(statusBox, SelectedCellText(ConstantResolver.ReadInt32(35364), ConstantResolver.ReadInt32(35368)));
                        ControlEnabler.Invoke(printButton, ConstantResolver.ReadInt32(35372) != 0);
                        ControlEnabler.Invoke(closeButton, ConstantResolver.ReadInt32(35376) != 0);
                    }
                    catch { }
                }
            }
            catch { }
        }

        /// <summary>
        /// Reads a cell of the grid's selected row as text.
        /// </summary>
        private string SelectedCellText(int rowOffset, int column)
        {
            // Works relative to detailGrid's current selection, so the value depends on which row
            // is selected when it is called. Both indexes are passed through unchanged.
            return CellValueConverter.Invoke(CellValueReader.Invoke(GridItemsReader.Invoke(ColumnReader.Invoke(
                GridSelectionWrapper.Invoke(CellAccessor.Invoke(detailGrid),
                    SingletonHolder131.Invoke(InstanceHolder1354.Invoke(InstanceHolder083.Invoke(detailGrid), rowOffset)))),
                column)));
        }

        /// <summary>
        /// Reads a named field of a table row as text.
        /// </summary>
        private string RowFieldText(DataTable table, int rowIndex, string columnName)
        {
            // Uses the same CellValueConverter as SelectedCellText, so both branches of
            // HandleSearchClick put text of the same form into the boxes.
            return CellValueConverter.Invoke(RowValueGetter.Invoke(RowIndexer.Invoke(TableRowsAccessor.Invoke(table), rowIndex), columnName));
        }

        /// <summary>
        /// Asks for confirmation, then resets the inputs.
        /// </summary>
        private void HandleResetClick(object sender, System.EventArgs e)
        {
            // The dialog's result is cast to int and compared with a resolved value; any other
            // answer leaves the inputs and isFiltered unchanged.
            if ((int)InstanceHolder0063.Get(DefaultValues.GetString(62728), DefaultValues.GetString(34210),
                                            (MessageBoxButtons)ConstantResolver.ReadInt32(35380),
                                            (MessageBoxIcon)ConstantResolver.ReadInt32(35384),
                                            (MessageBoxDefaultButton)ConstantResolver.ReadInt32(35388)) == ConstantResolver.ReadInt32(35392))
            {
                ResetInputs();
                // Updated only after ResetInputs has finished.
                isFiltered = ConstantResolver.ReadInt32(35396) != 0;
            }
        }
    }
}

/*
 * Provides a Windows Forms user control that gathers personal details through text boxes, combo
 * boxes, radio buttons and a date input, and shows related rows in a grid backed by a database
 * connection created for each instance. Field initializers set the connection, the record id and a
 * restriction flag; they run before the constructor body calls InitializeComponent. HandleLoad
 * prepares the inputs, may load data and enable the two print buttons, and hooks HandleFormClosing
 * so the record id is passed back through the connection when the form closes. LoadDispositionGrid
 * picks one of three queries from a stored setting and a runtime check, binds the result to
 * itemsGrid and then adjusts its columns by index.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using App.Payments.Receipts;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Validator;
using DevComponents.Editors.DateTimeAdv;

namespace TelvoLio.Dispositions
{
    public partial class Manual4473 : UserControl
    {
        /// <summary>
        /// Each control instance builds its own DBConnect from a resolved string; HandleLoad,
        /// HandleFormClosing and LoadDispositionGrid all share this instance.
        /// </summary>
        private DBConnect dbConnection = new DBConnect(DefaultValues.GetString(30596));
        private DataTable dispositionTable = new DataTable();
        /// <summary>
        /// Stays null until LoadDispositionGrid assigns it, and each call replaces it with a fresh
        /// query result that is bound to itemsGrid.
        /// </summary>
        private DataTable itemTable;
        private DataTable dataTable = new DataTable();
        private int formMode = InvoiceOptions.Call();
        private bool isInitialized;
        private CustomerReportExporter printerSettings = new CustomerReportExporter();
        /// <summary>
        /// HandleFormClosing compares this with a resolved value and hands it to the connection
        /// only when the two differ.
        /// </summary>
        private int recordId = ConstantResolver.ReadInt32(46696);
        private string firstName = string.Empty;
        private string middleName = string.Empty;
        private string lastName = string.Empty;
        private string streetAddress = string.Empty;
        private string city = string.Empty;
        private string state = string.Empty;
        private string zipCode = string.Empty;
        private string birthPlace = string.Empty;
        private string driversLicense = string.Empty;
        private string birthPlace2 = string.Empty;
        private string citizenship = string.Empty;
        private string alienNumber = string.Empty;
        private string height = string.Empty;
        private string occupation = string.Empty;
        private int idTypeCode;
        private bool isPrinted;
        private string currentPage = DefaultValues.GetString(101265);
        /// <summary>
        /// Runs during construction, before InitializeComponent, by reading one cell of a row in a
        /// shared table; the call's result becomes 1 or 0 and is compared against a resolved
        /// threshold, so an exception from that row lookup aborts creation of the control.
        /// </summary>
        private bool isAgeRestricted =
            (uint)(InstanceHolder015.Invoke(
                SingletonHolder084.Call(),
                SingletonHolder055.Invoke(
                    CellValueConverter.Invoke(
                        RowValueGetter.Invoke(
                            RowIndexer.Invoke(TableRowsAccessor.Invoke(InstanceHolder122.Call()), ConstantResolver.ReadInt32(46700)),
                            DefaultValues.GetString(1332))))) ? 1 : 0)
            > (uint)ConstantResolver.ReadInt32(46704);
        private int pageCount;
        private string pendingNote = string.Empty;
        private bool hasMatch;
        private long alertCounter;

        private IContainer components;
        private TelvoLio.Controls.ComboBoxBase citizenshipBox;
        private LabelX titleLabel;
        private LabelX subtitleLabel;
        private TelvoLio.Controls.ComboBoxBase comboBoxCategory2;
        private DateTimeInput birthDateInput;
        private TelvoLio.Controls.TextBoxBase licenseNumberTextBox;
        private LabelX licenseLabel;
        private TelvoLio.Controls.TextBoxBase amountBox;
        private TelvoLio.Controls.TextBoxBase cityBox;
        private TelvoLio.Controls.ComboBoxBase comboBoxCategory;
        private LabelX dateLabel;
        private LabelX nameLabel;
        private LabelX addressLabel;
        private LabelX cityLabel;
        private LabelX zipLabel;
        private TelvoLio.Controls.TextBoxBase firstNameTextBox;
        private TelvoLio.Controls.TextBoxBase lastNameBox;
        private TelvoLio.Controls.TextBoxBase lastNameTextBox;
        private TelvoLio.Controls.ComboBoxBase birthStateComboBox;
        private LabelX countryLabel;
        private LabelX phoneLabel;
        private LabelX birthLabel;
        private TextBoxX amountTextBox;
        private ButtonX saveButton;
        private ButtonX cancelButton;
        private LabelX footerLabel;
        private PanelEx mainPanel;
        /// <summary>
        /// Rebound to itemTable on every LoadDispositionGrid call, after which its columns are
        /// changed by position, so the column indexes depend on the shape of the query result.
        /// </summary>
        private DataGridViewX itemsGrid;
        private ContextMenuStrip gridContextMenu;
        private ToolStripMenuItem copyMenuItem;
        private ToolStripMenuItem deleteMenuItem;
        private Highlighter validationHighlighter;
        private CheckBoxX confirmCheckBox;
        private RadioButton radioTertiary;
        private RadioButton noRadio;
        private RadioButton radioPrimary;
        private LabelX ssnLabel;
        private TelvoLio.Controls.TextBoxBase ssnTextBox;
        private TelvoLio.Controls.ComboBoxBase dropdownTwo;
        private LabelX promptLabelFive;
        private PanelEx buttonPanel;
        private TableLayoutPanel layoutPanel;
        private ReflectionLabel statusLabel;
        private RadioButton alienRadio;
        private ButtonX printButton;
        private ButtonX buttonPrint;
        private DataGridViewTextBoxColumn itemColumn1;
        private DataGridViewTextBoxColumn itemColumn2;
        private DataGridViewTextBoxColumn itemColumn3;
        private DataGridViewTextBoxColumn itemColumn4;
        private DataGridViewTextBoxColumn itemColumn5;
        private DataGridViewTextBoxColumn itemColumn6;
        private DataGridViewTextBoxColumn itemColumn7;
        private DataGridViewTextBoxColumn itemColumn8;

        /// <summary>
        ///     Initializes a new instance of the <see cref="Manual4473" /> class.
        /// </summary>
        public Manual4473()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads one value from the base window creation parameters, keeps only the bits set in the
        /// resolved mask and writes it back before the handle is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var createParams = base.CreateParams;
                InstanceHolder0672.Invoke(createParams, InstanceHolder01.Invoke(createParams) & ConstantResolver.ReadInt32(41816));

                return createParams;
            }
        }

        /// <summary>
        /// Ordering matters: the inputs are configured before the conditional data load, and the
        /// closing handler is attached last.
        /// </summary>
        private void HandleLoad(object sender, EventArgs e)
        {
            // Both properties of birthDateInput come from separate calls to the same factory
            // rather than one shared value.
            EmberOutpost.Invoke(birthDateInput, DuneFactory.Call());
            BirchWaypoint.Invoke(birthDateInput, DuneFactory.Call());
            TextSetter.Invoke(amountTextBox, DefaultValues.GetString(29814));
            ButtonEnabler.Invoke(confirmCheckBox, AmberKernel.Call());
            Holder131.Invoke(lastNameBox);

            if (SingletonHolder007.Call())
            {
                // Runs only when the preceding check passes, and confirmCheckBox is switched on or
                // off right after loading.
                LoadDataTable();
                ControlEnabler.Invoke(confirmCheckBox, ConstantResolver.ReadInt32(41820) != 0);
            }

            InstanceHolder033.Call(ConstantResolver.ReadInt32(41824) != 0);

            // Reads a stored value through the connection, with the empty string as its default.
            string storedValue = DuneHarbor.Invoke(dbConnection, DefaultValues.GetString(99252), string.Empty, ConstantResolver.ReadInt32(41828) != 0);
            // InstanceHolder033 has already been called with a resolved flag just above; this
            // second call, derived from storedValue, happens only when the comparison with the
            // empty string passes.
            if (InstanceHolder0122.Call(storedValue, string.Empty))
                InstanceHolder033.Call((uint)(Sentinel038.Call(storedValue) ? 1 : 0) > (uint)ConstantResolver.ReadInt32(41832));

            if (InstanceHolder0082.Call())
            {
                ControlEnabler.Invoke(buttonPrint, ConstantResolver.ReadInt32(41836) != 0);
                ControlEnabler.Invoke(printButton, ConstantResolver.ReadInt32(41840) != 0);
            }

            AmberGrove.Invoke(InstanceHolder0834.Call(this), new FormClosingEventHandler(HandleFormClosing));
        }

        private void HandleFormClosing(object sender, FormClosingEventArgs e)
        {
            // When recordId still equals the compared value, nothing is sent to the connection on
            // close.
            if (recordId != ConstantResolver.ReadInt32(41844))
                InstanceHolder0863.Invoke(dbConnection, recordId);
        }

        /// <summary>
        /// The id is passed unchanged to whichever query runs; the branch taken decides which
        /// columns get their headers and flags changed afterwards.
        /// </summary>
        private void LoadDispositionGrid(int id)
        {
            // Reads a cell from one row of the same shared table used by the restriction flag,
            // though possibly from a different row index.
            var settingValue = CellValueConverter.Invoke(
                RowValueGetter.Invoke(
                    RowIndexer.Invoke(TableRowsAccessor.Invoke(InstanceHolder122.Call()), ConstantResolver.ReadInt32(41848)),
                    DefaultValues.GetString(1332)));

            // When the setting does not match, a single query is bound and the loop below flags
            // columns from a resolved start index up to the last column, then the method returns
            // before any other query runs.
            if (!Holder117.Call(settingValue, DefaultValues.GetString(48186)))
            {
                itemTable = QueryExecutor.Invoke(dbConnection, DefaultValues.GetString(81957), id, ConstantResolver.ReadInt32(41928), "", "", "", ConstantResolver.ReadInt32(41932) != 0);
                ResourceToken31.Invoke(itemsGrid, itemTable);

                // Start and step are both resolved values, so depending on the step some columns
                // may be skipped.
                for (int column = ConstantResolver.ReadInt32(41936);
                     column < InstanceHolder1233.Invoke(CobaltTunnel.Invoke(itemsGrid));
                     column += ConstantResolver.ReadInt32(41944))
                {
                    InstanceHolder0614.Invoke(CobaltBeam.Invoke(CobaltTunnel.Invoke(itemsGrid), column), ConstantResolver.ReadInt32(41940) != 0);
                }

                return;
            }

            // This connection call precedes both remaining branches; the first branch repeats it
            // with a different middle argument before running its own query.
            Holder072.Invoke(dbConnection, DefaultValues.GetString(99281), DefaultValues.GetString(37698), DefaultValues.GetString(99306));

            if (AmberHarbor.Call())
            {
                // Sets a grid property before rebinding, which only this branch does.
                InstanceHolder1062.Invoke(itemsGrid, ConstantResolver.ReadInt32(41852) != 0);
                Holder072.Invoke(dbConnection, DefaultValues.GetString(99281), DefaultValues.GetString(37666), DefaultValues.GetString(99306));
                itemTable = QueryExecutor.Invoke(dbConnection, DefaultValues.GetString(99331), id, ConstantResolver.ReadInt32(41856), "", "", "", ConstantResolver.ReadInt32(41860) != 0);
                ResourceToken31.Invoke(itemsGrid, itemTable);

                // Column changes go by fixed index, and any exception here is discarded, so a
                // result with fewer columns keeps its data but loses the remaining header and flag
                // changes.
                try
                {
                    // Two columns get new header strings, and a third gets a boolean property set.
                    InstanceHolder1243.Invoke(CobaltBeam.Invoke(CobaltTunnel.Invoke(itemsGrid), ConstantResolver.ReadInt32(41864)), DefaultValues.GetString(56071));
                    InstanceHolder1243.Invoke(CobaltBeam.Invoke(CobaltTunnel.Invoke(itemsGrid), ConstantResolver.ReadInt32(41868)), DefaultValues.GetString(56084));
                    InstanceHolder0614.Invoke(CobaltBeam.Invoke(CobaltTunnel.Invoke(itemsGrid), ConstantResolver.ReadInt32(41872)), ConstantResolver.ReadInt32(41876) != 0);

                    // The upper bound subtracts a resolved count, so trailing columns are left
                    // unchanged; for example, with eight columns and a subtraction of 1, the last
                    // index visited is 6.
                    for (int column = ConstantResolver.ReadInt32(41880);
                         column < InstanceHolder1233.Invoke(CobaltTunnel.Invoke(itemsGrid)) - ConstantResolver.ReadInt32(41892);
                         column += ConstantResolver.ReadInt32(41888))
                    {
                        InstanceHolder0614.Invoke(CobaltBeam.Invoke(CobaltTunnel.Invoke(itemsGrid), column), ConstantResolver.ReadInt32(41884) != 0);
                    }
                }
                catch
                {
                }
            }
            else
            {
                // Fallback query when the runtime check fails; only one column gets a new header
                // string here, and the loop runs to the last column without trimming.
                itemTable = QueryExecutor.Invoke(dbConnection, DefaultValues.GetString(99647), id, ConstantResolver.ReadInt32(41896), "", "", "", ConstantResolver.ReadInt32(41900) != 0);
                ResourceToken31.Invoke(itemsGrid, itemTable);

                try
                {
                    InstanceHolder1243.Invoke(CobaltBeam.Invoke(CobaltTunnel.Invoke(itemsGrid), ConstantResolver.ReadInt32(41904)), DefaultValues.GetString(56084));
                    InstanceHolder0614.Invoke(CobaltBeam.Invoke(CobaltTunnel.Invoke(itemsGrid), ConstantResolver.ReadInt32(41908)), ConstantResolver.ReadInt32(41912) != 0);

                    for (int column = ConstantResolver.ReadInt32(41916);
                         column < InstanceHolder1233.Invoke(CobaltTunnel.Invoke(itemsGrid));
                         column += ConstantResolver.ReadInt32(41924))
                    {
                        InstanceHolder0614.Invoke(CobaltBeam.Invoke(CobaltTunnel.Invoke(itemsGrid), column), ConstantResolver.ReadInt32(41920) != 0);
                    }
                }
                catch
                {
                }
            }
        }
    }
}

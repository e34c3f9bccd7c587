/*
 * A Windows Forms user control that holds the designer-declared grids, inputs and buttons for a
 * disposition screen, together with data tables, flags and a database connection. The one piece of
 * logic here, ReportName, returns a configured identifier string if there is one, and otherwise
 * builds the name from an FFL email details row for the current user. The CreateParams override
 * changes the extended window style that Windows Forms reads when it creates the control's handle.
 * The constructor only runs InitializeComponent; the field initializers have already executed by
 * then.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Controls;
using TextBoxBase = TelvoLio.Controls.TextBoxBase;
using DevComponents.DotNetBar.Validator;
using TelvoLio.Utility;
using DevComponents.Editors;
using DevComponents.Editors.DateTimeAdv;
using DataTable = System.Data.DataTable;
using DevComponents.DotNetBar;
using TelvoLio.Reports;
using TelvoLio.Utility.EnumExtension;
using TelvoLio.Core;
using DevComponents.DotNetBar.Controls;
using Microsoft.Reporting.WinForms;
using TelvoLio.QuickBooks;
using DYMO.Label.Framework;
using App.Payments.Receipts;
using Label = DYMO.Label.Framework.Label;

namespace TelvoLio.Dispositions
{
    public partial class FFLDispose : UserControl
    {
        private DataTable reportTable = new DataTable();

        DataTable dispositionTable = new DataTable();
        private DataTable resultTable;
        private DataTable currentTable;
        private DataTable sourceTable;

        private bool alertShown = false;
        private bool isNewRecord = false;
        private bool AllowPrint = false;

        /// <summary>
        /// Cache keyed by string. It starts empty and holds one table per key, because a Dictionary
        /// cannot hold duplicate keys.
        /// </summary>
        private Dictionary<string, DataTable> tableCache = new Dictionary<string, DataTable>();
        private DataTable lookupTable;

        private long alertCounter;
        private bool isExtendedMode =
            false;

        private CustomerReportExporter reportFactory = new CustomerReportExporter();

        private global::DYMO.Label.Framework.ILabel labelDesign;
        private IContainer components;
        private DevComponents.DotNetBar.Controls.DataGridViewX ItemsGrid;
        private DevComponents.DotNetBar.LabelX headerLabel;
        private TextBoxBase TextDescription;
        private DateTimeInput DateFrom;
        private DevComponents.DotNetBar.LabelX startDateLabel;
        private DevComponents.DotNetBar.LabelX titleLabel;
        private DevComponents.DotNetBar.LabelX noteLabel;
        private DateTimeInput dateFilter;
        private TextBoxBase TextReference;
        private DevComponents.DotNetBar.LabelX codeLabel;
        private DevComponents.DotNetBar.LabelX amountLabel;
        private TextBoxBase TextAddress;
        private TextBoxBase CustomerCodeBox;
        private DevComponents.DotNetBar.LabelX referenceLabel;
        private DevComponents.DotNetBar.LabelX vendorLabel;
        private DevComponents.DotNetBar.LabelX statusLabel;
        private ComboBoxVendor vendorComboBox;
        private DevComponents.DotNetBar.LabelX dateLabel;
        private TextBoxBase descriptionBox;
        private DevComponents.DotNetBar.ButtonX addButton;
        private DevComponents.DotNetBar.ButtonX buttonSave;
        private DevComponents.DotNetBar.LabelX descriptionLabel;
        private TextBoxBase TextTaxId;
        private TextBoxBase TextContact;
        private DevComponents.DotNetBar.Controls.GroupPanel optionsPanel;
        private RadioButton filterOptionFive;
        private RadioButton filterOptionFour;
        private RadioButton filterOptionThree;
        private RadioButton filterOptionTwo;
        private RadioButton RadioActive;
        private TextBoxBase filterTextBox;
        private DevComponents.DotNetBar.LabelX filterLabel;
        private DevComponents.DotNetBar.Controls.DataGridViewX recordsGrid;
        private ContextMenuStrip gridContextMenu;
        private ToolStripMenuItem contextMenuItem;
        private DevComponents.DotNetBar.Validator.Highlighter validationHighlighter;
        private DevComponents.DotNetBar.ButtonX ButtonCancel;
        private DevComponents.DotNetBar.SuperTooltip tooltip;
        private OpenFileDialog openDialog;
        private SaveFileDialog saveFileDialog;

        /// <summary>
        /// Each control instance opens its own connection helper with the "Main" argument.
        /// ReportName uses it, so it must exist before that property is read, and the field
        /// initializer guarantees this.
        /// </summary>
        DBConnect dbConnection = new DBConnect("Main");
        private DevComponents.DotNetBar.LabelX printLabel;
        private TextBoxBase NotesBox;
        private DevComponents.DotNetBar.Controls.ComboBoxEx ComboStatus;
        private DevComponents.DotNetBar.LabelX printerLabel;
        private DataGridViewTextBoxColumn gridColumn01;
        private DataGridViewTextBoxColumn gridColumn02;
        private DataGridViewTextBoxColumn gridColumn03;
        private DataGridViewTextBoxColumn gridColumn04;
        private DataGridViewTextBoxColumn gridColumn05;
        private DataGridViewTextBoxColumn gridColumn06;
        private DataGridViewTextBoxColumn gridColumn07;
        private DataGridViewTextBoxColumn gridColumn08;
        private DataGridViewTextBoxColumn gridColumn09;
        private DataGridViewTextBoxColumn gridColumn10;
        private TableLayoutPanel mainLayout;
        private Panel contentPanel;
        private TextBoxBase TextNotes;
        private DevComponents.DotNetBar.LabelX searchLabel;
        private TextBoxBase TextTitle;
        private DevComponents.DotNetBar.LabelX totalLabel;
        private DevComponents.DotNetBar.Controls.SwitchButton activeSwitch;
        private DevComponents.DotNetBar.LabelX enableLabel;
        private TextBoxFFLValidator codeValidator;
        private DevComponents.DotNetBar.Controls.CircularProgress ProgressIndicator;
        private DateTimeInput DueDateInput;
        private DevComponents.DotNetBar.LabelX dueDateLabel;
        private TextBoxBase TextCity;
        private System.Windows.Forms.Timer refreshTimer;
        private TableLayoutPanel bottomLayout;
        private DevComponents.DotNetBar.LabelX footerLabel;
        private DevComponents.DotNetBar.ButtonX ButtonDelete;
        private DevComponents.DotNetBar.ButtonX ButtonPrint;
        private DataGridViewTextBoxColumn gridColumn11;
        private DataGridViewTextBoxColumn gridColumn12;
        private DataGridViewTextBoxColumn gridColumn13;
        private DataGridViewTextBoxColumn gridColumn14;
        private DataGridViewTextBoxColumn gridColumn15;
        private DataGridViewTextBoxColumn gridColumn16;
        private DataGridViewTextBoxColumn gridColumn17;
        private DataGridViewTextBoxColumn gridColumn18;
        private DataGridViewTextBoxColumn gridColumn19;
        private DataGridViewTextBoxColumn gridColumn20;

        private Panel footerPanel;
        private DevComponents.DotNetBar.Controls.SwitchButton autoSwitch;
        private DevComponents.DotNetBar.LabelX autoLabel;
        /// <summary>
        /// The value is read from Settings.FFL once, when the object is built. Later changes to
        /// that source do not reach this field.
        /// </summary>
        private int currentId = (int)Settings.FFL;
        /// <summary>
        /// The current user ID is copied at construction. If the signed-in user changes afterwards,
        /// this field keeps the old value.
        /// </summary>
        private int mode = DBConnect.CurrentUserID;
        private DevComponents.DotNetBar.LabelX captionLabel;
        private System.Windows.Forms.NumericUpDown quantityInput;
        /// <summary>
        /// Snapshot taken at construction from Billing.SubscriptionStatus. Like the fields above,
        /// it is not refreshed.
        /// </summary>
        private int DisplayMode = (int)Billing.SubscriptionStatus;
        private string FilterText = String.Empty;
        /// <summary>
        /// Starts from the value of QuickBook.Count at construction time. It does not follow later
        /// changes to that count.
        /// </summary>
        private int LastLineNumber = (int)QuickBook.Count;

        private DataGridViewTextBoxColumn gridColumn21;
        private DataGridViewTextBoxColumn gridColumn22;
        private DataGridViewTextBoxColumn gridColumn23;
        private DataGridViewTextBoxColumn gridColumn24;
        private DataGridViewTextBoxColumn gridColumn25;
        private DataGridViewTextBoxColumn gridColumn26;
        private DataGridViewTextBoxColumn gridColumn27;
        private DataGridViewTextBoxColumn gridColumn28;
        private DataGridViewTextBoxColumn gridColumn29;
        private DataGridViewTextBoxColumn gridColumn30;
        private DataGridViewTextBoxColumn gridColumn31;
        private DataGridViewTextBoxColumn gridColumn32;
        private DataGridViewTextBoxColumn gridColumn33;
        private DataGridViewTextBoxColumn gridColumn34;
        private DataGridViewTextBoxColumn gridColumn35;
        private DataGridViewTextBoxColumn gridColumn36;
        private DataGridViewTextBoxColumn gridColumn37;
        private DataGridViewTextBoxColumn gridColumn38;
        private DataGridViewTextBoxColumn gridColumn39;

        private LabelX sumLabel;
        private DevComponents.DotNetBar.Controls.SwitchButton PrintCheckSwitch;
        private ButtonX deleteButton;
        DataTable QbLinesTable = new DataTable();

        public FFLDispose()
        {
            // Every field initializer above, including dbConnection and the empty DataTables, has
            // already run when this call starts.
            InitializeComponent();
        }



        /// <summary>
        /// This property is recomputed on every read, so each access goes back to the database
        /// through dbConnection. Nothing is cached between reads.
        /// </summary>
        string ReportName
        {
            get
            {
                // A stored setting, if present, takes priority over the computed name, and the
                // query below is then skipped entirely.
                var identifierString = dbConnection.GetSetting("DisposeIdentifierString");

                // The check uses the IsNullOrEmpty extension, so an empty setting falls through to
                // the FFL lookup just as a missing one does.
                if (!identifierString.IsNullOrEmpty())
                {
                    return identifierString;
                }

                // The query is scoped to the current user and reads only the first row. An empty
                // result makes Rows[0] throw rather than return a default name.
                DataTable emailData = dbConnection.GetDataTable("FFLEmailDetails", DBConnect.CurrentUserID, 0, "", "", "", true);

                // Indexing a DataRow by column name returns DBNull rather than null for an empty
                // cell. DBNull.ToString() gives an empty string, so a blank FFLNumber yields a
                // name that starts with a space.
                var fflNumber = emailData.Rows[0]["FFLNumber"]?.ToString();
                var dealerName = emailData.Rows[0]["DealerName"]?.ToString();

                // The two parts are joined with a single space. For example, FFLNumber "12" and
                // DealerName "Shop" produce "12 Shop", and two empty values produce " ".
                return fflNumber + " " + dealerName;
            }
        }


        /// <summary>
        /// Windows Forms reads this property when the control's window handle is created. Edits
        /// made here therefore affect only handles created after that point, not an existing
        /// window.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle &= 0x02000000;


                return cp;
            }
        }
    }
}

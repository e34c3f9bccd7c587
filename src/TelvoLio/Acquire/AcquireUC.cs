/*
 * Holds the state of a Windows Forms user control for recording acquisitions, built from
 * DevComponents DotNetBar editors. The state covers two database connection objects, a data-access
 * helper, a PDF exporter and a label document, plus many designer controls: text boxes, combo
 * boxes, date inputs and a grid made of text columns. Plain bool, int and string fields hold mode
 * flags and record ids, and several DataTables hold lookup and result data. Outside the field
 * declarations, the only members are a Win32 focus query and the AcquireTable property, which
 * passes acquireTable2 straight through.
 */
namespace TelvoLio.Acquire
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using DevComponents.DotNetBar.Validator;
    using DevComponents.Editors.DateTimeAdv;
    using TelvoLio.Controls;
    using Singletons;

    public partial class AcquireUC : UserControl
    {
        /// <summary>
        /// Two fields are typed DBConnect, this one and reportConnection, so the control can keep
        /// two separate connection objects at once.
        /// </summary>
        private DBConnect dbConnection;
        private DataAccess dataAccess;
        /// <summary>
        /// The field's type is CustomerPdfExporter. Like every reference field here, it is null
        /// until something assigns it.
        /// </summary>
        private CustomerPdfExporter acquisitionRecord;
        /// <summary>
        /// This field is public, unlike most controls here, so code outside the control can read or
        /// rewire the button directly.
        /// </summary>
        public ButtonX buttonAddFirearm;
        private Highlighter fieldHighlighter;
        /// <summary>
        /// Win32 GetFocus returns the handle of the window that has keyboard focus, but only if
        /// that window belongs to the calling thread's message queue. Otherwise it returns
        /// IntPtr.Zero, so callers must handle a zero handle. No strings cross this call, so
        /// CharSet.Auto does not affect it.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetFocus", CharSet = CharSet.Auto)]
        internal static extern IntPtr GetFocus();
        private IContainer components;
        private ComboBoxBase cboLicenseType;
        private ButtonX saveButton;
        private LabelX titleLabel;
        private TelvoLio.Controls.TextBoxBase errorTextBox;
        private TelvoLio.Controls.TextBoxBase firearmModelTextBox;
        private TelvoLio.Controls.TextBoxBase firearmSerialTextBox;
        private LabelX dealerLabel;
        private LabelX modelLabel;
        private LabelX caliberLabel;
        private LabelX manufacturerLabel;
        private LabelX typeLabel;
        private LabelX serialLabel2;
        private ComboBoxBase cboAction;
        private ComboBoxBase actionComboBox2;
        private ComboBoxFirearms firearmCombo;
        private long alertSequence;
        private Panel dealerPanel;
        private LabelX dateLabel;
        private TelvoLio.Controls.TextBoxBase emailTextBox;
        private DateTimeInput acquireDateInput;
        private LabelX quantityLabel;
        private LabelX notesLabel;
        private TextBoxFFLValidator fflNumberTextBox;
        private Panel detailsPanel4;
        private LabelX priceLabel;
        private LabelX invoiceLabel;
        private LabelX sourceLabel;
        private LabelX costLabel;
        private TelvoLio.Controls.TextBoxBase ownerTextBox;
        private TelvoLio.Controls.TextBoxBase addressTextBox;
        private LabelX shipDateLabel;
        private TelvoLio.Controls.TextBoxBase cboState;
        private ComboBoxBase cboSubtype;
        private CircularProgress progressIndicator;
        /// <summary>
        /// This field is public, so other code can read or set the acquisition date input without
        /// going through a property.
        /// </summary>
        public DateTimeInput dateAcquire;
        private DateTimeInput currentDateInput;
        private LabelX dateAcquireLabel;
        private LabelX reportDateLabel;
        private PanelEx detailsPanel2;
        private LabelX summaryLabel;
        /// <summary>
        /// This bool, like the other flags below, starts as false and stays false until code sets
        /// it.
        /// </summary>
        private bool isLoading;
        private Panel panelDetails;
        /// <summary>
        /// The validator's type is fully qualified from TelvoLio.AssemblyAcquire, a different
        /// namespace from the TelvoLio.Controls types around it.
        /// </summary>
        private TelvoLio.AssemblyAcquire.TextBoxSNValidator serialNumberValidator;
        private ComboBoxFirearms caliberComboBox;
        private ComboBoxFirearms actionComboBox;
        private ComboBoxFirearms comboFirearm2;
        private ComboBoxFirearms actionCombo2;
        private ComboBoxFirearms actionCombo;
        private ComboBoxFirearms barrelCombo;
        private ComboBoxFirearms caliberCombo;
        private DataGridViewX firearmsGrid;
        private Panel gridPanel;
        private ExpandablePanel detailsPanel3;
        private ExpandablePanel detailsPanel;
        private SuperTooltip acquireTooltip;
        private GroupPanel detailGroupPanel;
        private ButtonX cancelButton;
        private ButtonX createBillButton;
        private ButtonX printButton;
        private Panel gridPanel2;
        private SwitchButton autoSwitch;
        private LabelX autoLabel;
        private LabelX countLabel;
        private NumericUpDown countUpDown;
        private GroupPanel actionGroupPanel;
        private TextBoxX detailsTextBox;
        private TextBoxX descriptionBox2;
        private LabelX referenceLabel;
        private LabelX descriptionLabel;
        private TextBoxX amountTextBox;
        private LabelX serialLabel;
        private TextBoxX statusTextBox;
        private LabelX weightLabel;
        private ContextMenuStrip rowContextMenu;
        private ToolStripMenuItem deleteMenuItem;
        private ToolStripMenuItem editMenuItem;
        private SwitchButton autoFillSwitch;
        private LabelX notesLabel2;
        private LabelX lotLabel;
        private TelvoLio.Controls.TextBoxBase licenseTextBox;
        private CheckBoxX checkConfirm;
        private Panel footerPanel;
        private ButtonX clearButton;
        private SwitchButton switchFilter;
        private LabelX exemptLabel;
        private Panel actionPanel;
        private ComboBoxFirearms comboFirearms;
        private LabelX actionLabel;
        private LabelX importLabel;
        private LabelX conditionLabel;
        private LabelX finishLabel;
        private LabelX barrelLabel;
        private LabelX frameLabel;
        private TelvoLio.Controls.TextBoxBase barrelTextBox;
        private TelvoLio.Controls.TextBoxBase dealerNameBox;
        private TelvoLio.Controls.TextBoxBase descriptionBox;
        private TelvoLio.Controls.TextBoxBase manufacturerBox;
        private TelvoLio.Controls.TextBoxBase finishTextBox;
        private ComboBoxFirearms acquisitionTypeCombo;
        private TelvoLio.Controls.TextBoxBase conditionTextBox;
        private LabelX stockLabel;
        /// <summary>
        /// Each grid column is a DataGridViewTextBoxColumn, so its cells show their values as text.
        /// </summary>
        private DataGridViewTextBoxColumn dateColumn;
        private DataGridViewTextBoxColumn dealerColumn;
        private DataGridViewTextBoxColumn manufacturerColumn;
        private DataGridViewTextBoxColumn modelColumn;
        private DataGridViewTextBoxColumn serialColumn;
        private DataGridViewTextBoxColumn caliberColumn;
        private DataGridViewTextBoxColumn typeColumn;
        private DataGridViewTextBoxColumn quantityColumn;
        private DataGridViewTextBoxColumn priceColumn;
        private DataGridViewTextBoxColumn invoiceColumn;
        private DataGridViewTextBoxColumn sourceColumn;
        private DataGridViewTextBoxColumn notesColumn;
        private DataGridViewTextBoxColumn lotColumn;
        private DataGridViewTextBoxColumn taxColumn;
        private DataGridViewTextBoxColumn weightColumn;
        private DataGridViewTextBoxColumn referenceColumn;
        private DataGridViewTextBoxColumn descriptionColumn;
        private DataGridViewTextBoxColumn actionColumn;
        private DataGridViewTextBoxColumn barrelColumn;
        private ComboBoxFirearms categoryComboBox;
        private LabelX categoryLabel;
        private DataGridViewTextBoxColumn frameColumn;
        private DataGridViewTextBoxColumn receiverColumn;
        private DataGridViewTextBoxColumn colCode;
        private DataGridViewTextBoxColumn finishColumn;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn importColumn;
        private DataGridViewTextBoxColumn categoryColumn;
        private DataGridViewTextBoxColumn colValue;
        private DataGridViewTextBoxColumn exemptColumn;
        private DataGridViewTextBoxColumn countColumn;
        private DataGridViewTextBoxColumn costColumn;
        private DataGridViewTextBoxColumn shipDateColumn;
        private DataGridViewTextBoxColumn reportDateColumn;
        private DataGridViewTextBoxColumn statusColumn;
        private DataGridViewTextBoxColumn idColumn;
        private DataGridViewTextBoxColumn createdColumn;
        private DataGridViewTextBoxColumn updatedColumn;
        private DataGridViewTextBoxColumn userColumn;
        private DataGridViewTextBoxColumn locationColumn;
        private DataGridViewTextBoxColumn batchColumn;
        private Panel columnsPanel;
        private LabelX statusLabel;
        private Panel locationPanel;
        private LabelX locationLabel;
        private TelvoLio.Controls.TextBoxBase notesTextBox;
        private DataGridViewTextBoxColumn codeColumn;
        private DBConnect reportConnection;
        private bool hasExtraField;
        private bool isEditing;
        private bool allowEntry;
        private bool autoFillEnabled;
        private bool suppressEvents;
        private bool isFirearmSelected;
        private bool isEditable;
        private bool isInitialized;
        /// <summary>
        /// acquireId and firearmId start at 0 as ints, and currentFirearmNumber starts as null,
        /// until they are assigned.
        /// </summary>
        private int acquireId;
        private bool isCommitPending;
        private int firearmId;
        private string currentFirearmNumber;
        /// <summary>
        /// Backing store for the public AcquireTable property, which gets and sets this field with
        /// nothing in between.
        /// </summary>
        private DataTable acquireTable2;
        private DataTable sourceTable;
        private DataTable manufacturersTable;
        private DataTable modelsTable;
        private DataTable calibersTable;
        private DataTable resultTable;
        private DataTable importersTable;
        private DataTable categoriesTable;
        private DataTable acquireTable;
        private int alertStage;
        private string controlName;
        private bool isLimitExceeded;
        /// <summary>
        /// A Point field defaults to (0, 0) until it is assigned.
        /// </summary>
        private Point dialogLocation;
        /// <summary>
        /// The global:: prefix resolves DYMO from the root namespace, so a nested namespace with a
        /// similar name cannot shadow it.
        /// </summary>
        private global::DYMO.Label.Framework.ILabel labelDocument;
        private DateTimeInput dateReceived;
        /// <summary>
        /// C# is case-sensitive, so this field is distinct from the inherited Control.ParentForm
        /// property and does not change what that property returns.
        /// </summary>
        private OfficeForm parentForm;
        private string currentFilter;

        /// <summary>
        /// The acquisition's own record (row 0: date, seller, licence), as AcquireManUC.AcquireDT.
        /// </summary>
        public DataTable AcquireTable
        {
            // DataTable is a reference type, so the getter hands out the same table instance. A
            // row edited by a caller is edited here too.
            get { return acquireTable2; }
            // The setter has no null check. A null value is stored as given and comes back from
            // the getter.
            set { acquireTable2 = value; }
        }
    }
}

using System;
using System.Runtime.InteropServices;

namespace TelvoLio.Acquire
{
    public partial class AcquireManUC : System.Windows.Forms.UserControl
    {
        private DBConnect connection;

        private DataAccess dataAccess;

        private Singletons.CustomerPdfExporter acquireReporter;

        private int configuredLimit;

        private string currentFilter;

        private System.Data.DataTable acquireTable3;

        private System.Data.DataTable sourceTable;

        private System.Data.DataTable acquisitionsTable;

        private System.Data.DataTable itemsTable;

        private System.Data.DataTable suppliersTable;

        private System.Data.DataTable acquireTable;

        private System.Data.DataTable dataTable;

        private System.Data.DataTable pendingTable;

        private System.Data.DataTable acquireTable2;

        private bool isLoading;

        private DevComponents.DotNetBar.OfficeForm mainForm;
        private int alertCountdown;

        private bool isAutoFilling;

        private string cachedSelection;

        private bool isThresholdExceeded;

        private int recordId;

        private System.Drawing.Point dragOrigin;

        private global::DYMO.Label.Framework.ILabel labelDocument;

        private bool hasSerialNumbers;

        private bool hasSellerPanel;

        private bool autoClearEnabled;

        private bool isFiltered;

        private bool isFormReady;

        private bool autoSave;

        private long alertSequence;

        private bool flagSelected;

        private string currentKey;

        private DBConnect backupConnection;

        private bool isEditMode;

        private System.ComponentModel.IContainer components;

        private TelvoLio.Controls.ComboBoxBase categoryCombo2;

        private DevComponents.DotNetBar.ButtonX saveButton;

        private DevComponents.DotNetBar.LabelX dateLabel;

        private TelvoLio.Controls.TextBoxBase nameTextBox;

        private TelvoLio.Controls.TextBoxBase addressTextBox2;

        private TelvoLio.Controls.TextBoxBase phoneTextBox;

        private DevComponents.DotNetBar.LabelX nameLabel;

        private DevComponents.DotNetBar.LabelX addressLabel;

        private DevComponents.DotNetBar.LabelX phoneLabel;

        private DevComponents.DotNetBar.LabelX quantityLabel;

        private DevComponents.DotNetBar.LabelX priceLabel;

        private DevComponents.DotNetBar.LabelX notesLabel;

        private TelvoLio.Controls.ComboBoxBase comboBoxCurrent;

        private TelvoLio.Controls.ComboBoxBase comboBoxSource;

        private ComboBoxFirearms firearmCombo2;

        private System.Windows.Forms.Panel detailPanel;

        private DevComponents.DotNetBar.LabelX serialLabel;

        private TelvoLio.Controls.TextBoxBase licenseNumberBox;

        private DevComponents.Editors.DateTimeAdv.DateTimeInput issueDateInput;

        private DevComponents.DotNetBar.LabelX supplierLabel;

        private DevComponents.DotNetBar.LabelX invoiceLabel;

        private TelvoLio.Controls.TextBoxFFLValidator fflNumberBox;

        private System.Windows.Forms.Panel manualPanel;

        private DevComponents.DotNetBar.LabelX supplierNameLabel;

        private DevComponents.DotNetBar.LabelX licenseLabel;

        private DevComponents.DotNetBar.LabelX contactLabel;

        private DevComponents.DotNetBar.LabelX emailLabel;

        private TelvoLio.Controls.TextBoxBase buyerNameTextBox;

        private TelvoLio.Controls.TextBoxBase addressTextBox;

        private DevComponents.DotNetBar.LabelX countLabel;

        private TelvoLio.Controls.TextBoxBase dealerNameTextBox;

        private TelvoLio.Controls.ComboBoxBase actionComboBox;

        private DevComponents.DotNetBar.Controls.CircularProgress progressSpinner;
        public DevComponents.Editors.DateTimeAdv.DateTimeInput dateAcquire;

        private DevComponents.Editors.DateTimeAdv.DateTimeInput expiryDateInput;

        private DevComponents.DotNetBar.LabelX dateReceivedLabel;

        private DevComponents.DotNetBar.LabelX totalLabel;

        private DevComponents.DotNetBar.PanelEx contentPanel;

        private DevComponents.DotNetBar.LabelX summaryLabel;

        private System.Windows.Forms.Panel detailsPanel;

        private ComboBoxFirearms makeCombo;

        private ComboBoxFirearms caliberCombo;

        private ComboBoxFirearms calibreCombo;

        private ComboBoxFirearms actionCombo;

        private ComboBoxFirearms categoryCombo;

        private ComboBoxFirearms actionComboBox3;

        private ComboBoxFirearms caliberComboBox;

        private DevComponents.DotNetBar.Controls.DataGridViewX acquireGrid;

        private System.Windows.Forms.Panel gridPanel;

        private DevComponents.DotNetBar.ExpandablePanel detailsExpandablePanel2;

        private DevComponents.DotNetBar.ExpandablePanel detailsExpandablePanel;

        private DevComponents.DotNetBar.SuperTooltip superTooltip;

        private DevComponents.DotNetBar.Controls.GroupPanel actionsGroup;

        private DevComponents.DotNetBar.ButtonX cancelButton;

        private DevComponents.DotNetBar.ButtonX buttonGenerateBill;

        private DevComponents.DotNetBar.ButtonX printButton;

        private System.Windows.Forms.Panel switchPanel;

        private DevComponents.DotNetBar.Controls.SwitchButton autoNumberSwitch;

        private DevComponents.DotNetBar.LabelX quantityCaption;

        private DevComponents.DotNetBar.LabelX priceCaption;

        private System.Windows.Forms.NumericUpDown quantityInput;

        private DevComponents.DotNetBar.Controls.GroupPanel actionGroupPanel;

        private DevComponents.DotNetBar.Controls.TextBoxX statusTextBox;

        private DevComponents.DotNetBar.Controls.TextBoxX textBoxDescription;

        private DevComponents.DotNetBar.LabelX referenceLabel;

        private DevComponents.DotNetBar.LabelX descriptionLabel;

        private DevComponents.DotNetBar.Controls.TextBoxX descriptionTextBox;

        private DevComponents.DotNetBar.LabelX labelAmount;

        private DevComponents.DotNetBar.Controls.TextBoxX textBoxStatus;

        private DevComponents.DotNetBar.LabelX unitLabel;

        private System.Windows.Forms.ContextMenuStrip rowContextMenu;

        private System.Windows.Forms.ToolStripMenuItem contextEditItem;

        private System.Windows.Forms.ToolStripMenuItem contextDeleteItem;

        public DevComponents.DotNetBar.ButtonX buttonAddFirearm;

        private DevComponents.DotNetBar.Validator.Highlighter validationHighlighter;

        private DevComponents.DotNetBar.Controls.SwitchButton activeSwitch;

        private DevComponents.DotNetBar.LabelX activeLabel;

        private DevComponents.DotNetBar.LabelX statusLabel;

        private TelvoLio.Controls.TextBoxBase barcodeTextBox;

        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxConfirm;

        private System.Windows.Forms.Panel buttonPanel;

        private DevComponents.DotNetBar.ButtonX buttonViewBills;

        private DevComponents.DotNetBar.Controls.SwitchButton exemptSwitch;

        private DevComponents.DotNetBar.LabelX exemptLabel;

        private System.Windows.Forms.Panel footerPanel;

        private ComboBoxFirearms firearmCombo;

        private DevComponents.DotNetBar.LabelX totalQuantityLabel;

        private DevComponents.DotNetBar.LabelX totalValueLabel;

        private DevComponents.DotNetBar.LabelX averageLabel;

        private DevComponents.DotNetBar.LabelX minimumLabel;

        private DevComponents.DotNetBar.LabelX maximumLabel;

        private DevComponents.DotNetBar.LabelX balanceLabel;

        private TelvoLio.Controls.TextBoxBase manufacturerBox;

        private TelvoLio.Controls.TextBoxBase modelBox;

        private TelvoLio.Controls.TextBoxBase caliberBox;

        private TelvoLio.Controls.TextBoxBase sellerStateBox;

        private TelvoLio.Controls.TextBoxBase discountTextBox;

        private ComboBoxFirearms actionComboBox2;

        private TelvoLio.Controls.TextBoxBase memoTextBox;

        private DevComponents.DotNetBar.LabelX memoLabel;

        private System.Windows.Forms.DataGridViewTextBoxColumn idColumn;

        private System.Windows.Forms.DataGridViewTextBoxColumn dateColumn;

        private System.Windows.Forms.DataGridViewTextBoxColumn typeColumn;

        private System.Windows.Forms.DataGridViewTextBoxColumn makeColumn;

        private System.Windows.Forms.DataGridViewTextBoxColumn modelColumn;

        private System.Windows.Forms.DataGridViewTextBoxColumn caliberColumn;

        private System.Windows.Forms.DataGridViewTextBoxColumn serialColumn;

        private System.Windows.Forms.DataGridViewTextBoxColumn quantityColumn;

        private System.Windows.Forms.DataGridViewTextBoxColumn priceColumn;

        private System.Windows.Forms.DataGridViewTextBoxColumn supplierColumn;

        private System.Windows.Forms.DataGridViewTextBoxColumn invoiceColumn;

        private System.Windows.Forms.DataGridViewTextBoxColumn notesColumn;

        private System.Windows.Forms.DataGridViewTextBoxColumn statusColumn;

        private System.Windows.Forms.DataGridViewTextBoxColumn actionColumn;

        private System.Windows.Forms.DataGridViewTextBoxColumn barrelColumn;

        private System.Windows.Forms.DataGridViewTextBoxColumn stockColumn;

        private System.Windows.Forms.DataGridViewTextBoxColumn finishColumn;

        private System.Windows.Forms.DataGridViewTextBoxColumn sightColumn;

        private System.Windows.Forms.DataGridViewTextBoxColumn magazineColumn;

        private ComboBoxFirearms comboSeventhFirearm;

        private DevComponents.DotNetBar.LabelX categoryLabel;

        private System.Windows.Forms.Panel categoryPanel;

        private DevComponents.DotNetBar.LabelX locationLabel;

        private System.Windows.Forms.Panel panelSecondary;

        private DevComponents.DotNetBar.LabelX ownerLabel;

        private DevComponents.Editors.DateTimeAdv.DateTimeInput acquisitionDateInput;

        private TelvoLio.Controls.TextBoxBase locationTextBox;

        private System.Windows.Forms.DataGridViewTextBoxColumn lotColumn;

        private ComboBoxFirearms comboEighthFirearm;

        private System.Windows.Forms.DataGridViewTextBoxColumn ownerColumn;

        private System.Windows.Forms.DataGridViewTextBoxColumn licenseColumn;

        private System.Windows.Forms.DataGridViewTextBoxColumn contactColumn;

        private System.Windows.Forms.DataGridViewTextBoxColumn emailColumn;

        private System.Windows.Forms.DataGridViewTextBoxColumn phoneColumn;

        private System.Windows.Forms.DataGridViewTextBoxColumn addressColumn;

        private System.Windows.Forms.DataGridViewTextBoxColumn taxColumn;

        private System.Windows.Forms.DataGridViewTextBoxColumn discountColumn;

        private System.Windows.Forms.DataGridViewTextBoxColumn detailColumn;

        private System.Windows.Forms.DataGridViewTextBoxColumn balanceColumn;

        private System.Windows.Forms.DataGridViewTextBoxColumn memoColumn;

        private System.Windows.Forms.DataGridViewTextBoxColumn createdColumn;

        private System.Windows.Forms.DataGridViewTextBoxColumn updatedColumn;

        private System.Windows.Forms.DataGridViewTextBoxColumn checkedColumn;

        private System.Windows.Forms.DataGridViewTextBoxColumn exemptColumn;

        private System.Windows.Forms.DataGridViewTextBoxColumn referenceColumn;

        private System.Windows.Forms.DataGridViewTextBoxColumn lotColumnTwo;

        private System.Windows.Forms.DataGridViewTextBoxColumn barcodeColumn;

        private System.Windows.Forms.DataGridViewTextBoxColumn countColumn;

        private System.Windows.Forms.DataGridViewTextBoxColumn noteColumn;

        private System.Windows.Forms.DataGridViewTextBoxColumn sourceColumn;

        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = false)]
        internal static extern IntPtr GetFocus();
    }
}

/*
 * A dialog form for adding a vendor record. When it loads, it sizes itself, makes sure the table
 * passed as qbvendor has a default row, and binds two combo boxes: termsComboBox to that table and
 * qbComboPaymentTerms to the terms table. The constructor only stores its arguments and builds the
 * controls. All data work waits for the load handlers, so every table must be non-null before the
 * form is shown. A second handler puts a value from the vendor table into statusLabel, formatted
 * with the current currency format, and then attaches UpdateSaveButtonState to termsComboBox.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using NCalc;
using System.Text;
using DevComponents.DotNetBar.Controls;
using System.Security.Cryptography;
using System.Security.Principal;
using Singletons;

namespace TelvoLio.QBVendor
{
    public partial class AddQBVendor : OfficeForm {

        /// <summary>
        /// Read only by OnTermsComboLoad, which takes one row at a fixed index. The table must hold
        /// at least that many rows, or the lookup fails.
        /// </summary>
        private DataTable vendorTable;
        /// <summary>
        /// Holds the caller's table object, so a default row inserted during load stays in the
        /// caller's table after the dialog closes.
        /// </summary>
        private DataTable qbVendorTable;
        /// <summary>
        /// Serves only as the data source for qbComboPaymentTerms.
        /// </summary>
        private DataTable termsTable;
        private int vendorId;
        public string qbVendorID;
        public bool newqbVendor;
        public bool qbVendorAdded;
        private System.ComponentModel.IContainer components;
        private PanelEx mainPanel;
        private LabelX titleLabel;
        private ButtonX closeButton;
        private ComboBoxEx termsComboBox;
        private TableLayoutPanel layoutPanel;
        private System.Windows.Forms.Panel centerPanel;
        private LabelX sectionLabel;
        private System.Windows.Forms.Panel footerPanel;
        private ButtonX cancelButton;
        private SuperTabControl mainTabControl;
        private SuperTabControlPanel generalTabPanel;
        private SuperTabItem generalTab;
        private SuperTabControlPanel addressTabPanel;
        private SuperTabItem addressTab;
        private GroupPanel groupPanel;
        private LabelX nameLabel;
        private LabelX contactLabel;
        private ButtonX helpButton;
        private RichTextBoxEx addressPreview;
        private TelvoLio.Controls.TextBoxBase nameTextBox;
        private TelvoLio.Controls.TextBoxBase emailTextBox;
        private TelvoLio.Controls.TextBoxBase phoneTextBox;
        private LabelX emailLabel;
        private LabelX phoneLabel;
        private LabelX faxLabel;
        private TelvoLio.Controls.TextBoxBase faxTextBox;
        private TelvoLio.Controls.TextBoxBase cityTextBox;
        private TelvoLio.Controls.TextBoxBase stateTextBox;
        private TelvoLio.Controls.TextBoxBase zipTextBox;
        private TelvoLio.Controls.TextBoxBase countryTextBox;
        private TelvoLio.Controls.TextBoxBase addressLine1TextBox;
        private TelvoLio.Controls.TextBoxBase addressLine2TextBox;
        private TelvoLio.Controls.TextBoxBase addressLine3TextBox;
        private TelvoLio.Controls.TextBoxBase accountTextBox;
        private LabelX cityLabel;
        private LabelX stateLabel;
        private LabelX zipLabel;
        private LabelX countryLabel;
        private LabelX accountLabel;
        private LabelX notesLabel;
        private SuperTabControlPanel paymentTabPanel;
        private SuperTabItem paymentTab;
        private SuperTabControlPanel taxTabPanel;
        private SuperTabItem taxTab;
        private SuperTabControlPanel miscTabPanel;
        private SuperTabItem miscTab;
        private TelvoLio.Controls.TextBoxBase taxIdTextBox;
        private TelvoLio.Controls.TextBoxBase creditLimitTextBox;
        private TelvoLio.Controls.TextBoxBase openingBalanceTextBox;
        private LabelX taxIdLabel;
        private LabelX creditLimitLabel;
        private LabelX openingBalanceLabel;
        private LabelX currencyLabel;
        private TelvoLio.Controls.TextBoxBase currencyTextBox;
        private LabelX termsLabel;
        private LabelX taxLabel;
        private LabelX miscLabel;
        private LabelX statusLabel;
        private ButtonX browseButton;
        private LabelX vendorLabel;
        public ComboBoxEx qbComboPaymentTerms;
        public RichTextBoxEx richTextBoxExAddress;
        public TelvoLio.Controls.TextBoxBase qbTextBoxVendorName;
        /// <summary>
        /// These three field initializers run for each new form before the constructor body does.
        /// Each form therefore opens its own two connections.
        /// </summary>
        private QuickBooksGateway vendorRecord = new QuickBooksGateway();
        private DBConnect database = new DBConnect(StringResources.GetString(16745));
        private DBConnect secondaryConnection = new DBConnect(StringResources.GetString(22726));
        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        private string lastSearch = string.Empty;

        public AddQBVendor(DataTable vendor, int vendor_id, DataTable qbvendor, DataTable terms) {
            vendorTable = vendor;
            vendorId = vendor_id;
            qbVendorTable = qbvendor;
            termsTable = terms;
            InitializeComponent();
            // This runs after InitializeComponent, so all controls already exist when the form is
            // passed to these helpers.
            SingletonHolder051.Apply(this, SingletonHolder41.Resolve(this));
        }
        /// <summary>
        /// Prepares the combo boxes when the form loads. The default-row step must come before
        /// binding so the inserted row shows up in termsComboBox.
        /// </summary>
        private void OnFormLoad2(object sender, EventArgs e) {
            InstanceHolder1073.SetSize(this, new Size(IntConstants.GetIndex(564), IntConstants.GetIndex(568)));
            // The default row is added only when the first row's value is not already this string,
            // so reopening the dialog with an unchanged table does not insert a second copy.
            if (qbVendorTable.Rows.Count == 0 || InstanceHolder082.Matches(SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetRow(InstanceHolder113.GetRows(qbVendorTable), IntConstants.GetIndex(572)), StringResources.GetString(16762))), StringResources.GetString(16767))) {
                // The new row comes from qbVendorTable itself, so it has that table's columns. Two
                // of them are filled before the row is inserted.
                DataRow row = SlotHolder133.NewRow(qbVendorTable);
                SlotHolder106.SetItem(row, IntConstants.GetIndex(576), StringResources.GetString(16767));
                SlotHolder106.SetItem(row, IntConstants.GetIndex(580), StringResources.GetString(16770));
                SingletonHolder056.InsertAt(InstanceHolder113.GetRows(qbVendorTable), row, IntConstants.GetIndex(584));
                // The table is committed right after the insert, so the added row is not left
                // pending when the table is bound below.
                SingletonHolder1032.AcceptChanges(qbVendorTable);
            }
            // Both combo boxes go through the same five steps in the same order: source table, two
            // member names, a status value, and an empty rich text.
            SingletonHolder082.Bind(termsComboBox, qbVendorTable);
            InstanceHolder040.Bind(termsComboBox, StringResources.GetString(16791));
            InstanceHolder0643.Bind(termsComboBox, StringResources.GetString(8811));
            SlotHolder010.SetStatus(termsComboBox, IntConstants.GetIndex(588));
            InstanceHolder0543.SetRtf(termsComboBox, string.Empty);
            // The payment-terms box takes its items from termsTable, not from qbVendorTable as the
            // box above does.
            SingletonHolder082.Bind(qbComboPaymentTerms, termsTable);
            InstanceHolder040.Bind(qbComboPaymentTerms, StringResources.GetString(16791));
            InstanceHolder0643.Bind(qbComboPaymentTerms, StringResources.GetString(16800));
            SlotHolder010.SetStatus(qbComboPaymentTerms, IntConstants.GetIndex(592));
            InstanceHolder0543.SetRtf(qbComboPaymentTerms, string.Empty);
        }
        /// <summary>
        /// Fills the status label first and only then wires the save-state handler. Until this
        /// event fires, changing termsComboBox does not call UpdateSaveButtonState.
        /// </summary>
        private void OnTermsComboLoad(object sender, EventArgs e) {
            // The cell is read as text, parsed into a value, and formatted with the current
            // currency format. The result is then combined with a fixed resource string to form
            // the label text.
            InstanceHolder0543.SetRtf(statusLabel, InstanceHolder0082.Create(StringResources.GetString(16821), InstanceHolder1062.Format(InstanceHolder053.GetFormat(CurrencyFormatter.Current()), SingletonHolder39.Parse(SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetRow(InstanceHolder113.GetRows(vendorTable), IntConstants.GetIndex(596)), StringResources.GetString(16848)))))));
            InstanceHolder006.Register(termsComboBox, new EventHandler(UpdateSaveButtonState));
        }
    }
}

/*
 * A form for choosing or creating the QuickBooks customer that corresponds to one customer record.
 * The constructor stores the customer list, the record and the sales tax tables. Load adds a
 * leading row to the customer list when needed, binds the four combo boxes, loads payment terms
 * and ship-to addresses through stored procedures, and builds name strings from the record. Shown
 * sets the prompt text and only then subscribes the change handlers. From that point each handler
 * copies its combo box's selected value into a string field.
 */
using System;
using System.Data;
using System.Data.CData.QuickBooks;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;
using TelvoLio.Models;
using Singletons;

namespace TelvoLio.QBCustomer
{
    public partial class AddQBCustomer : OfficeForm
    {
        /// <summary>
        /// The connection built from the QuickBooks connection string. Both stored procedure calls
        /// in Load use listConnection instead.
        /// </summary>
        private DBConnect dbConnection = new DBConnect(AppSettings.TelvoLioQuickBooksConnectionString);
        private DBConnect listConnection = new DBConnect(AppSettings.TelvoLioConnectionString);
        private DataTable paymentTermsTable = new DataTable();
        private DataTable shipToAddressTable = new DataTable();
        private DataTable salesTaxCodes;
        private DataTable salesTaxItems;
        /// <summary>
        /// Public, and updated in place by Load, which may insert a row and accept changes; the
        /// caller's table object sees those edits.
        /// </summary>
        public DataTable qbCustomersDT;
        private QuickBooksGateway qbSessionManager = new QuickBooksGateway();
        private F4473 customer;
        private string customerName2;
        private string customerName;
        private string billingAddress;
        private string customerFax;
        private string contactName;
        public string qbCustomerID;
        public string qbShipToAddressID = string.Empty;
        public bool newqbCustomer;
        public bool qbCustomerAdded=false;
        private DataRow customerRow;
        private DataRow addressRow;
        private string customerEmail;
        private string customerPhone;
        private string customerFax2;
        private long alertCounter=0;
        private const int PANEL_COUNT = 6;
        private bool hasSecondaryAddress;
        private string customerMemo = string.Empty;

        private System.ComponentModel.IContainer components;
        private PanelEx detailsPanel;
        private ButtonX okButton;
        private LabelX nameLabel;
        private LabelX messageLabel;
        private ButtonX cancelButton;
        private ComboBoxEx customerComboBox;
        private LabelX customerLabel;
        private TableLayoutPanel layoutPanel;
        private Panel contentPanel;
        private LabelX customerNameLabel;
        public TelvoLio.Controls.TextBoxBase qbTextBoxCustomerName;
        private Panel tabPanel;
        private SuperTabControl tabControl;
        private SuperTabControlPanel generalTabPanel;
        private GroupPanel addressGroup;
        private LabelX addressLabel;
        private LabelX shippingAddressLabel;
        private ButtonX copyAddressButton;
        private RichTextBoxEx billingAddressBox;
        public RichTextBoxEx richTextBoxExAddress;
        private TelvoLio.Controls.TextBoxBase emailTextBox;
        private TelvoLio.Controls.TextBoxBase phoneTextBox;
        private TelvoLio.Controls.TextBoxBase faxTextBox;
        private LabelX emailLabel;
        private LabelX phoneLabel;
        private LabelX faxLabel;
        private TelvoLio.Controls.TextBoxBase websiteTextBox;
        private TelvoLio.Controls.TextBoxBase contactTextBox;
        private TelvoLio.Controls.TextBoxBase zipTextBox;
        private TelvoLio.Controls.TextBoxBase address2TextBox;
        private TelvoLio.Controls.TextBoxBase stateTextBox;
        private LabelX websiteLabel;
        private LabelX contactLabel;
        private LabelX zipLabel;
        private LabelX stateLabel;
        private LabelX countryLabel;
        private LabelX cityLabel;
        private TelvoLio.Controls.TextBoxBase countryTextBox;
        private TelvoLio.Controls.TextBoxBase customerFaxTextBox;
        private TelvoLio.Controls.TextBoxBase cityTextBox;
        private TelvoLio.Controls.TextBoxBase streetTextBox;
        private SuperTabItem generalTab;
        private SuperTabControlPanel paymentTabPanel;
        private LabelX taxItemLabel;
        private LabelX taxCodeLabel;
        public ComboBoxEx qbComboTaxItem;
        public ComboBoxEx qbComboTaxCode;
        private TelvoLio.Controls.TextBoxBase noteTextBox;
        private LabelX noteLabel;
        private SuperTabItem paymentTab;
        private SuperTabControlPanel taxTabPanel;
        public ComboBoxEx qbComboPaymentTerms;
        private TelvoLio.Controls.TextBoxBase taxIdTextBox;
        private TelvoLio.Controls.TextBoxBase termsNoteTextBox;
        private LabelX paymentTermsLabel;
        private LabelX taxIdLabel;
        private LabelX termsNoteLabel;
        private SuperTabItem taxTab;
        private SuperTabControlPanel contactTabPanel;
        private LabelX contactInfoLabel;
        private SuperTabItem contactTab;
        private SuperTabControlPanel notesTabPanel;
        private LabelX notesLabel;
        private SuperTabItem notesTab;
        private ButtonX addButton;
        private LabelX statusLabel;

        /// <summary>
        /// Keeps the references it receives and builds the controls before applying the theme, so
        /// ThemeHelper finds every control already created.
        /// </summary>
        public AddQBCustomer(DataTable qbCustomers,F4473 customer,string customername,DataTable qbSalesTaxCodes,DataTable qbSalesTaxItems)
        {
            qbCustomersDT = qbCustomers;
            this.customer = customer;
            customerName2 = customername;
            salesTaxCodes = qbSalesTaxCodes;
            salesTaxItems = qbSalesTaxItems;

            InitializeComponent();

            ThemeHelper.SetTheme(this, SingletonHolder41.GetTheme(this));
        }

        /// <summary>
        /// Runs before Shown, so none of the selections made here reach the SelectedValueChanged
        /// handlers attached in Shown. For that reason the matching fields are also set directly
        /// here.
        /// </summary>
        void AddQBCustomer_Load(object sender, System.EventArgs e)
        {
            this.Size = new Size(780,502);
            // The count test comes first, so an empty table gets the row without its rows being
            // indexed. Otherwise the row is inserted only when the checked cell does not already
            // hold the expected text, which keeps the row from being added twice.
            if (qbCustomersDT.Rows.Count == 0 || UtilityMethods.GetObjectAsString(qbCustomersDT.Rows[IntConstants.GetIndex(34632)][StringResources.GetString(16762)]) != StringResources.GetString(16767))
            {
                DataRow qbCustomerRow = qbCustomersDT.NewRow();
                qbCustomerRow[IntConstants.GetIndex(34636)] = StringResources.GetString(16767);
                qbCustomerRow[IntConstants.GetIndex(34640)] = StringResources.GetString(16770);
                qbCustomersDT.Rows.InsertAt(qbCustomerRow, IntConstants.GetIndex(34644));
                // AcceptChanges marks the inserted row Unchanged, so it does not appear as a
                // pending addition in later change tracking of this table.
                qbCustomersDT.AcceptChanges();
            }
            customerComboBox.DataSource = qbCustomersDT;
            customerComboBox.ValueMember = "ID";
            customerComboBox.DisplayMember = "Name";
            customerComboBox.SelectedIndex = IntConstants.GetIndex(34648);
            // Clearing Text after the index is set leaves the box looking empty while an item is
            // still bound as selected.
            customerComboBox.Text = string.Empty;

            qbComboTaxCode.DataSource = salesTaxCodes;
            qbComboTaxCode.ValueMember = "ID";
            qbComboTaxCode.DisplayMember = "Name";
            // The field assigned on the next line gets the same default value, so the field
            // matches the combo box before its handler is attached.
            qbComboTaxCode.SelectedValue = InstanceHolder1122.GetValue();
            customerEmail = InstanceHolder1122.GetValue();

            qbComboTaxItem.DataSource = salesTaxItems;
            qbComboTaxItem.ValueMember = "ID";
            qbComboTaxItem.DisplayMember = "Name";
            qbComboTaxItem.SelectedValue = SlotHolder136.GetValue();
            customerPhone = SlotHolder136.GetValue();

            // The final argument evaluates to false. The returned table is passed to
            // AddCustomerRow before binding, so the row it adds is part of the list when the index
            // is selected.
            paymentTermsTable = listConnection.RunProcedure("Qb_FFL_Customer_Details_Proc", IntConstants.GetIndex(34652), IntConstants.GetIndex(34656), "", "", "", 0 != 0);
            AddCustomerRow(paymentTermsTable);
            qbComboPaymentTerms.DataSource = paymentTermsTable;
            qbComboPaymentTerms.ValueMember = "ID";
            qbComboPaymentTerms.DisplayMember = "Name";
            qbComboPaymentTerms.SelectedIndex = IntConstants.GetIndex(34664);
            // Starts empty even though a payment term is selected above, and it changes only after
            // the user picks a term once Shown has attached the handler.
            customerFax2 = string.Empty;

            shipToAddressTable = listConnection.RunProcedure(StringResources.GetString(66316), IntConstants.GetIndex(34668), IntConstants.GetIndex(34672), StringResources.GetString(57540), "", "", 0 != 0);

            TextInfo textInfo = CultureInfo.CurrentCulture.TextInfo;
            // ToTitleCase leaves words that are entirely upper case unchanged, so the name is
            // lower-cased first. For example, "SMITH" becomes "smith" and then "Smith".
            billingAddress = textInfo.ToTitleCase(customer.LastName.ToLower());
            // When MiddleName does not equal the resource string, a fixed range is taken from it.
            // MiddleName must then be non-null and at least as long as that range's start plus its
            // length, or Substring throws.
            if (!string.Equals(customer.MiddleName, StringResources.GetString(62246)))
            {
                customerFax = customer.MiddleName.Substring(IntConstants.GetIndex(34680), IntConstants.GetIndex(34684));
            }
            else
            {
                customerFax = string.Empty;
            }
            // The first name is title-cased the same way as the last name. The suffix is added
            // through a separate format string only when it is not null or empty.
            contactName = !string.IsNullOrEmpty(customer.Suffix)
                ? string.Format(StringResources.GetString(58951), textInfo.ToTitleCase(customer.FirstName.ToLower()), customer.Suffix)
                : string.Format(StringResources.GetString(57689), textInfo.ToTitleCase(customer.FirstName.ToLower()));
            // Combines the title-cased last name, the middle-name excerpt and the first name (with
            // any suffix). The result is shown in the prompt when the form appears.
            customerName = string.Format(StringResources.GetString(62253), billingAddress, customerFax, contactName);

            // Repeats the pattern used for contactName but keeps the record's own casing. The memo
            // built below also uses the full MiddleName instead of the excerpt.
            string firstName = !string.IsNullOrEmpty(customer.Suffix)
                ? string.Format(StringResources.GetString(58951), customer.FirstName, customer.Suffix)
                : string.Format(StringResources.GetString(57689), customer.FirstName);
            customerMemo = string.Format(StringResources.GetString(62253), customer.LastName, customer.MiddleName, firstName);
        }

        private void AddQBCustomer_Shown(object sender, EventArgs e)
        {
            messageLabel.Text = string.Format(StringResources.GetString(16821), customerName);
            // Handlers are attached here, after Load's programmatic selections, so only selections
            // made after the form is shown update the fields below.
            customerComboBox.SelectedValueChanged += new EventHandler(customerComboBox_SelectedValueChanged);
            qbComboTaxItem.SelectedValueChanged += new EventHandler(qbComboTaxItem_SelectedValueChanged);
            qbComboTaxCode.SelectedValueChanged += new EventHandler(qbComboTaxCode_SelectedValueChanged);
            qbComboPaymentTerms.SelectedValueChanged += new EventHandler(qbComboPaymentTerms_SelectedValueChanged);
        }

        private void AddQBCustomer_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            UtilityMethods.URLOpen(SingletonHolder121.GetHelpLink(this));
        }

        private void customerComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // OK stays usable only while the customer box has a selected value. A null
            // SelectedValue disables it.
            okButton.Enabled = (customerComboBox.SelectedValue != null);
        }

        private void qbComboTaxCode_SelectedValueChanged(object sender, EventArgs e)
        {
            // Replaces the default set in Load with the chosen tax code's ID value, turned into a
            // string by GetObjectAsString.
            customerEmail = UtilityMethods.GetObjectAsString(qbComboTaxCode.SelectedValue);
        }

        private void qbComboPaymentTerms_SelectedValueChanged(object sender, EventArgs e)
        {
            // Holds the chosen payment term's ID value. It stays empty until the user changes the
            // selection.
            customerFax2 = UtilityMethods.GetObjectAsString(qbComboPaymentTerms.SelectedValue);
        }

        private void qbComboTaxItem_SelectedValueChanged(object sender, EventArgs e)
        {
            // Holds the chosen tax item's ID value, replacing the default set in Load.
            customerPhone = UtilityMethods.GetObjectAsString(qbComboTaxItem.SelectedValue);
        }

        private void richTextBoxExAddress_MouseHover(object sender, EventArgs e)
        {
            // The copy happens only when the source has text, so hovering over an empty box never
            // clears billingAddressBox.
            if (!String.IsNullOrEmpty(richTextBoxExAddress.Text))
            {
                billingAddressBox.Text = richTextBoxExAddress.Text;
            }
        }
    }
}

/*
 * A dialog form that takes the caller's QuickBooks customer table, a customer table, a requested
 * name, sales tax code and item tables, a flag and an invoice table, and lets the user pick or
 * enter customer details. Load sizes the form, puts a blank first entry into the customer table,
 * binds the customer, ship-to, tax and payment-terms lists, and reads payment terms and ship-to
 * data through a database adapter. Shown then fills either the billing side or the ship-to side,
 * depending on the flag. Only after that are the selection-change handlers attached, so that
 * setting the lists in code fires none of them.
 */
using DevComponents.DotNetBar;
using TelvoLio.Core;
using TelvoLio.Utility;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Singletons;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.QBCustomer
{
  public partial class AddQBInvCustomer : OfficeForm
  {
    DataRow customerRow;
    DataRow customerRow2;
    DataTable customerTable;
    DataTable salesTaxCodes;
    DataTable salesTaxItems;
    public DataTable qbCustomersDT;
    public DataTable qbCustomersMapDT;
    string requestedCustomerName;
    string customerName;
    string customerCompany;
    string customerPhone;
    string customerFullName;
    string selectedTaxCode;
    string selectedTaxItem;
    string selectedPaymentTerms;
    public string qbCustomerID;
    public bool newqbCustomer;
    public bool qbCustomerAdded;
    bool skipCustomerSave;
    DataTable invoiceTable;
    const int alertThreshold = 6;
    long alertCounter;
    bool hasShipToAddress;
    System.ComponentModel.IContainer components;
    TableLayoutPanel addressLayoutPanel;
    Panel panelTop;
    LabelX labelCustomer;
    public TelvoLio.Controls.TextBoxBase qbTextBoxCustomerName;
    Panel panelMain;
    SuperTabControl superTabControl;
    SuperTabControlPanel tabPanelAddress;
    GroupPanel groupPanelAddress;
    LabelX labelBillTo;
    LabelX labelShipTo;
    ButtonX buttonCopyAddress;
    RichTextBoxEx addressBox;
    public RichTextBoxEx richTextBoxExAddress;
    TelvoLio.Controls.TextBoxBase textBoxState;
    TelvoLio.Controls.TextBoxBase textBoxZip;
    TelvoLio.Controls.TextBoxBase textBoxCountry;
    LabelX labelState;
    LabelX labelZip;
    LabelX labelCountry;
    TelvoLio.Controls.TextBoxBase textBoxFax;
    TelvoLio.Controls.TextBoxBase textBoxEmail;
    TelvoLio.Controls.TextBoxBase textBoxAltPhone;
    TelvoLio.Controls.TextBoxBase textBoxAltContact;
    TelvoLio.Controls.TextBoxBase customerNameTextBox;
    LabelX labelFax;
    LabelX labelEmail;
    LabelX labelAltPhone;
    LabelX labelAltContact;
    LabelX labelPhone;
    LabelX labelContact;
    TelvoLio.Controls.TextBoxBase contactTextBox;
    TelvoLio.Controls.TextBoxBase phoneTextBox;
    TelvoLio.Controls.TextBoxBase companyTextBox;
    TelvoLio.Controls.TextBoxBase textBoxLastName;
    SuperTabItem tabItemAddress;
    SuperTabControlPanel tabPanelSalesTax;
    LabelX labelTaxItem;
    LabelX labelTaxCode;
    public ComboBoxEx qbComboTaxItem;
    public ComboBoxEx qbComboTaxCode;
    TelvoLio.Controls.TextBoxBase textBoxResaleNumber;
    LabelX labelResaleNumber;
    SuperTabItem tabItemSalesTax;
    SuperTabControlPanel tabPanelPayment;
    public ComboBoxEx qbComboPaymentTerms;
    TelvoLio.Controls.TextBoxBase textBoxAccountNumber;
    TelvoLio.Controls.TextBoxBase textBoxCreditLimit;
    LabelX labelAccountNumber;
    LabelX labelCreditLimit;
    LabelX labelPaymentTerms;
    SuperTabItem tabItemPayment;
    SuperTabControlPanel tabPanelAdditional;
    LabelX labelAdditional;
    SuperTabItem tabItemAdditional;
    SuperTabControlPanel tabPanelJob;
    LabelX labelJob;
    SuperTabItem tabItemJob;
    ButtonX buttonCancel;
    LabelX statusLabel;
    PanelEx panelShipTo;
    ButtonX okButton;
    LabelX labelShipToAddress;
    ButtonX buttonSave;
    ComboBoxEx comboCustomer;
    LabelX labelSelectCustomer;
    TelvoLio.Controls.TextBoxBase textBoxCity;
    TelvoLio.Controls.TextBoxBase textBoxStreet;
    TelvoLio.Controls.TextBoxBase textBoxContact;
    PanelEx billingPanel;
    ButtonX copyAddressButton;
    LabelX labelBillingAddress;
    LabelX labelCustomerName;
    ButtonX buttonShipToCancel;
    ComboBoxEx shipToCombo;
    LabelX labelShipToName;
    /// <summary>
    /// Each dialog instance creates its own gateway and two database connections when fields are
    /// initialized, which happens before the constructor body runs.
    /// </summary>
    QuickBooksGateway recordIdReader = new QuickBooksGateway();
    DBConnect customerConnection = new DBConnect(StringResources.GetString(16745));

    DBConnect customerDataAdapter = new DBConnect(StringResources.GetString(22726));

    DataTable paymentTermsTable = new DataTable();
    DataTable shipToTable = new DataTable();
    string lastDisplayName = string.Empty;
    public string qbShipToAddressID = string.Empty;
    string addressBackup = string.Empty;

    public AddQBInvCustomer(DataTable qbCustomers, DataTable customer, string customername, DataTable qbSalesTaxCodes, DataTable qbSalesTaxItems, bool invffl, DataTable ffldt)
    {
      // The tables are kept by reference, not copied, so rows that Load inserts into this table
      // also appear in the caller's table, which stays reachable through this public field.
      qbCustomersDT = qbCustomers;
      customerTable = customer;
      requestedCustomerName = customername;
      salesTaxCodes = qbSalesTaxCodes;
      salesTaxItems = qbSalesTaxItems;
      // This flag chooses which branch Shown takes: true reads an existing customer row and shows
      // the ship-to panel set-up; false fills the full customer entry fields.
      skipCustomerSave = invffl;
      invoiceTable = ffldt;
      // Runs before FFLFormShow so that the form's controls and properties already exist when the
      // form is passed on.
      InitializeComponent();
      Utilities.FFLFormShow(this, Name);
    }

    void AddQBCustomer_Load(object _, EventArgs __)
    {
      Size = new Size(IntConstants.GetIndex(37596), IntConstants.GetIndex(37600));

      // Adds the blank entry only when the first row is not already one, so reopening the dialog
      // with the same customer table does not stack duplicate blank rows. An empty table also
      // gets the blank entry.
      if (qbCustomersDT.Rows.Count == 0 || qbCustomersDT.Rows[IntConstants.GetIndex(37604)][StringResources.GetString(16762)].ToString() != StringResources.GetString(16767))
      {
        DataRow blankRow = qbCustomersDT.NewRow();
        blankRow[IntConstants.GetIndex(37608)] = StringResources.GetString(16767);
        blankRow[IntConstants.GetIndex(37612)] = StringResources.GetString(16770);
        qbCustomersDT.Rows.InsertAt(blankRow, IntConstants.GetIndex(37616));
        // Marks the inserted blank row as unchanged, so it will not count as a pending addition in
        // any later change tracking on this table.
        qbCustomersDT.AcceptChanges();
      }
      // The customer list and the ship-to list both read from these rows.
      comboCustomer.DataSource = qbCustomersDT;
      comboCustomer.DisplayMember = StringResources.GetString(16791);
      comboCustomer.ValueMember = StringResources.GetString(8811);
      comboCustomer.SelectedIndex = IntConstants.GetIndex(37620);
      // Clears the displayed text after the index is set, so the box opens empty rather than
      // showing the first entry's name.
      comboCustomer.Text = string.Empty;
      // The ship-to list is bound to a separate copy because two combos bound to the same
      // DataTable in one form share a single binding position, and choosing in one would move the
      // other. The copy is taken after the blank row is inserted, so both lists start with the
      // same blank entry.
      qbCustomersMapDT = qbCustomersDT.Copy();
      shipToCombo.DataSource = qbCustomersMapDT;
      shipToCombo.DisplayMember = StringResources.GetString(16791);
      shipToCombo.ValueMember = StringResources.GetString(8811);
      shipToCombo.SelectedIndex = IntConstants.GetIndex(37624);
      shipToCombo.Text = string.Empty;
      qbComboTaxCode.DataSource = salesTaxCodes;
      qbComboTaxCode.DisplayMember = StringResources.GetString(16791);
      qbComboTaxCode.ValueMember = StringResources.GetString(8811);
      qbComboTaxCode.Text = InstanceHolder1122.Create();
      // The stored selection is set from the same source as the combo text, so field and display
      // agree before any change event is wired.
      selectedTaxCode = InstanceHolder1122.Create();
      qbComboTaxItem.DataSource = salesTaxItems;
      qbComboTaxItem.DisplayMember = StringResources.GetString(16791);
      qbComboTaxItem.ValueMember = StringResources.GetString(8811);
      qbComboTaxItem.Text = SlotHolder136.Create();
      selectedTaxItem = SlotHolder136.Create();
      paymentTermsTable = customerDataAdapter.Select(StringResources.GetString(66203), IntConstants.GetIndex(37628), IntConstants.GetIndex(37632), "", "", "", IntConstants.GetIndex(37636) != 0);
      // Called before the table is bound, so whatever it changes in the table is already in place
      // when the combo first reads it.
      AddNewCustomerRow(paymentTermsTable);
      qbComboPaymentTerms.DataSource = paymentTermsTable;
      qbComboPaymentTerms.DisplayMember = StringResources.GetString(16791);
      qbComboPaymentTerms.ValueMember = StringResources.GetString(8811);
      qbComboPaymentTerms.SelectedIndex = IntConstants.GetIndex(37640);
      // Payment terms start with no stored selection, unlike the tax fields, which take their
      // starting values just above.
      selectedPaymentTerms = string.Empty;
      shipToTable = customerDataAdapter.Select(StringResources.GetString(33959), IntConstants.GetIndex(37644), IntConstants.GetIndex(37648), "", "", "", IntConstants.GetIndex(37652) != 0);
    }
    void AddQBCustomer_Shown(object _, EventArgs __)
    {
      if (skipCustomerSave)
      {
        // Loads the customer's data first, because the label built on the next line reads
        // customerName.
        ReadCustomerRow();
        labelCustomerName.Text = InstanceHolder0082.Create(StringResources.GetString(16821), customerName);
        panelShipTo.Visible = IntConstants.GetIndex(37656) != 0;
        billingPanel.Visible = IntConstants.GetIndex(37660) != 0;
      }
      else
      {
        // Fills the editable customer fields for the full entry case.
        FillCustomerFields();
        billingPanel.Visible = IntConstants.GetIndex(37664) != 0;
        panelShipTo.Visible = IntConstants.GetIndex(37668) != 0;
      }
      // Handlers are attached only here, after Load has set every SelectedIndex and data source
      // and after this method has filled the fields. Attaching them earlier would run button-state
      // and selection logic during set-up.
      comboCustomer.SelectedIndexChanged += UpdateButtonState;
      shipToCombo.SelectedIndexChanged += OnShipToSelectionChanged;
      qbComboTaxItem.SelectedIndexChanged += OnTaxItemChanged;
      qbComboTaxCode.SelectedIndexChanged += OnTaxCodeChanged;
      qbComboPaymentTerms.SelectedIndexChanged += OnPaymentTermsChanged;
    }
    void AddQBCustomer_HelpRequested(object _, HelpEventArgs __)
    {
      // The help lookup is built from this form instance, so each dialog requests help for itself.
      Utilities.ShowHelp(SingletonHolder121.Create(this));
    }
  }
}

using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.QBControls;

namespace TelvoLio.QBCustomer
{
    /// <summary>
    /// The window's designer part (its InitializeComponent stands in no file of the tree): only the controls, fields and
    /// events the window's code uses. The billing panel picks a customer QuickBooks already has and its ship-to address
    /// (OK maps them); the ship-to panel enters a new customer (its name parts, address tabs, sales tax and payment) and
    /// Save adds it.
    /// </summary>
    public partial class AddQBInvCustomer
    {
        TelvoLio.Controls.TextBoxBase infoTextBox1;
        TelvoLio.Controls.TextBoxBase infoTextBox2;
        TelvoLio.Controls.TextBoxBase infoTextBox3;
        TelvoLio.Controls.TextBoxBase infoTextBox4;
        TelvoLio.Controls.TextBoxBase infoTextBox5;
        TelvoLio.Controls.TextBoxBase infoTextBox6;
        TelvoLio.Controls.TextBoxBase infoTextBox7;
        TelvoLio.Controls.TextBoxBase infoTextBox8;
        TelvoLio.Controls.TextBoxBase infoTextBox9;

        void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            billingPanel = new PanelEx();
            labelCustomerName = new LabelX();
            labelSelectCustomer = new LabelX();
            comboCustomer = new ComboBoxEx();
            labelShipToName = new LabelX();
            shipToCombo = new ComboBoxEx();
            okButton = new ButtonX();
            copyAddressButton = new ButtonX();
            buttonShipToCancel = new ButtonX();
            panelShipTo = new PanelEx();
            superTabControl = new SuperTabControl();
            tabPanelAddress = new SuperTabControlPanel();
            tabItemAddress = new SuperTabItem();
            tabPanelSalesTax = new SuperTabControlPanel();
            tabItemSalesTax = new SuperTabItem();
            tabPanelPayment = new SuperTabControlPanel();
            tabItemPayment = new SuperTabItem();
            tabPanelAdditional = new SuperTabControlPanel();
            tabItemAdditional = new SuperTabItem();
            qbTextBoxCustomerName = new TelvoLio.Controls.TextBoxBase();
            customerNameTextBox = new TelvoLio.Controls.TextBoxBase();
            companyTextBox = new TelvoLio.Controls.TextBoxBase();
            phoneTextBox = new TelvoLio.Controls.TextBoxBase();
            contactTextBox = new TelvoLio.Controls.TextBoxBase();
            textBoxContact = new TelvoLio.Controls.TextBoxBase();
            textBoxStreet = new TelvoLio.Controls.TextBoxBase();
            textBoxCity = new TelvoLio.Controls.TextBoxBase();
            richTextBoxExAddress = new RichTextBoxEx();
            addressBox = new RichTextBoxEx();
            qbComboTaxCode = new ComboBoxEx();
            qbComboTaxItem = new ComboBoxEx();
            qbComboPaymentTerms = new ComboBoxEx();
            infoTextBox1 = new TelvoLio.Controls.TextBoxBase();
            infoTextBox2 = new TelvoLio.Controls.TextBoxBase();
            infoTextBox3 = new TelvoLio.Controls.TextBoxBase();
            infoTextBox4 = new TelvoLio.Controls.TextBoxBase();
            infoTextBox5 = new TelvoLio.Controls.TextBoxBase();
            infoTextBox6 = new TelvoLio.Controls.TextBoxBase();
            infoTextBox7 = new TelvoLio.Controls.TextBoxBase();
            infoTextBox8 = new TelvoLio.Controls.TextBoxBase();
            infoTextBox9 = new TelvoLio.Controls.TextBoxBase();
            addressLayoutPanel = new TableLayoutPanel();
            buttonSave = new ButtonX();
            buttonCancel = new ButtonX();
            statusLabel = new LabelX();
            SuspendLayout();

            // a customer QuickBooks already has, and its ship-to address
            labelCustomerName.Name = "labelCustomerName";
            comboCustomer.Name = "comboCustomer";
            shipToCombo.Name = "shipToCombo";
            okButton.Name = "okButton";
            okButton.Text = "OK";
            okButton.Visible = false;
            okButton.Click += SaveCustomer;
            copyAddressButton.Name = "copyAddressButton";
            copyAddressButton.Text = "Use Ship To";
            copyAddressButton.Enabled = false;
            copyAddressButton.Click += SaveCustomer2;
            buttonShipToCancel.Name = "buttonShipToCancel";
            buttonShipToCancel.Text = "New Customer";
            buttonShipToCancel.Click += OnFormLoad2;
            billingPanel.Name = "billingPanel";
            billingPanel.Dock = DockStyle.Top;
            DesignerLayout.Lines(billingPanel, null, labelCustomerName, DesignerLayout.Caption(labelSelectCustomer, "QuickBooks Customer"), comboCustomer,
                DesignerLayout.Caption(labelShipToName, "Ship To"), shipToCombo, null, okButton, null, copyAddressButton, null, buttonShipToCancel);

            // a new customer
            qbTextBoxCustomerName.Name = "qbTextBoxCustomerName";
            qbTextBoxCustomerName.KeyDown += OnCustomerNameKeyDown;
            textBoxContact.Name = "textBoxContact";
            textBoxContact.TextChanged += UpdateSaveButtonState;
            textBoxCity.Name = "textBoxCity";
            textBoxCity.Leave += OnFormLoad;
            richTextBoxExAddress.Name = "richTextBoxExAddress";
            richTextBoxExAddress.Leave += OnAddressLeave;
            richTextBoxExAddress.KeyPress += OnAddressKeyPress;
            richTextBoxExAddress.TextChanged += OnAddressTextChanged;
            addressBox.Name = "addressBox";
            addressBox.KeyPress += OnAddressKeyPress;
            addressBox.TextChanged += OnAddressTextChanged;
            Tab(tabItemAddress, tabPanelAddress, "Address", "Customer Name", qbTextBoxCustomerName, "Display Name", customerNameTextBox, "Last Name", textBoxContact,
                "First Name", textBoxStreet, "Middle Name", textBoxCity, "Company", companyTextBox, "Phone", phoneTextBox, "Contact", contactTextBox,
                "Bill To", richTextBoxExAddress, "Ship To", addressBox, "Street", infoTextBox1, "Address 2", infoTextBox2, "Zip", infoTextBox3);
            qbComboTaxCode.Name = "qbComboTaxCode";
            qbComboTaxItem.Name = "qbComboTaxItem";
            Tab(tabItemSalesTax, tabPanelSalesTax, "Sales Tax", "Tax Code", qbComboTaxCode, "Tax Item", qbComboTaxItem);
            qbComboPaymentTerms.Name = "qbComboPaymentTerms";
            Tab(tabItemPayment, tabPanelPayment, "Payment", "Terms", qbComboPaymentTerms, "Account Number", infoTextBox4, "Credit Limit", infoTextBox5);
            Tab(tabItemAdditional, tabPanelAdditional, "Additional", "Alt. Contact", infoTextBox6, "Alt. Phone", infoTextBox7, "E-mail", infoTextBox8, "Note", infoTextBox9);
            superTabControl.Name = "superTabControl";
            superTabControl.Dock = DockStyle.Fill;
            superTabControl.Controls.AddRange(new Control[] { tabPanelAddress, tabPanelSalesTax, tabPanelPayment, tabPanelAdditional });
            superTabControl.Tabs.AddRange(new BaseItem[] { tabItemAddress, tabItemSalesTax, tabItemPayment, tabItemAdditional });
            panelShipTo.Name = "panelShipTo";
            panelShipTo.Dock = DockStyle.Fill;
            panelShipTo.Visible = false;
            panelShipTo.Controls.Add(superTabControl);

            buttonSave.Name = "buttonSave";
            buttonSave.Text = "Save";
            buttonSave.Click += OnFormLoad3;
            // Not wired: WorkerProgressChanged (with WorkerDoWork and WorkerCompleted) belongs to a background worker this
            // window does not have: Save runs SaveCustomer and ShowSaveAlerts in turn (OnFormLoad3), and nothing reports progress.
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Text = "Cancel";
            buttonCancel.DialogResult = DialogResult.Cancel;
            statusLabel.Name = "statusLabel";
            statusLabel.Text = "The customer was not added to QuickBooks.";
            statusLabel.Visible = false;
            addressLayoutPanel.Name = "addressLayoutPanel";
            addressLayoutPanel.Dock = DockStyle.Bottom;
            addressLayoutPanel.Height = 34;
            addressLayoutPanel.ColumnCount = 3;
            addressLayoutPanel.Controls.Add(statusLabel, 0, 0);
            addressLayoutPanel.Controls.Add(buttonSave, 1, 0);
            addressLayoutPanel.Controls.Add(buttonCancel, 2, 0);

            ClientSize = new System.Drawing.Size(760, 520);
            Controls.Add(panelShipTo);
            Controls.Add(addressLayoutPanel);
            Controls.Add(billingPanel);
            CancelButton = buttonCancel;
            Name = "AddQBInvCustomer";
            Text = "Add QuickBooks Customer";
            Load += AddQBCustomer_Load;
            Shown += AddQBCustomer_Shown;
            HelpRequested += AddQBCustomer_HelpRequested;
            ResumeLayout(false);
        }

        static void Tab(SuperTabItem item, SuperTabControlPanel panel, string text, params object[] captionsAndBoxes)
        {
            item.Text = text;
            item.AttachedControl = panel;
            var controls = new Control[captionsAndBoxes.Length];
            for (int i = 0; i < captionsAndBoxes.Length; i += 2)
            {
                controls[i] = new LabelX { Text = (string)captionsAndBoxes[i] };
                controls[i + 1] = (Control)captionsAndBoxes[i + 1];
            }
            DesignerLayout.Lines(panel, controls);
        }
    }
}

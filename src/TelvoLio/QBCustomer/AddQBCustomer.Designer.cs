using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.QBControls;

namespace TelvoLio.QBCustomer
{
    /// <summary>
    /// The window's designer part (its InitializeComponent stands in no file of the tree): only the controls and events
    /// the window's code uses. On top the choice of a customer QuickBooks already has (OK maps to it); Add New shows the
    /// new customer's tabs (name and addresses, sales tax, payment) and Save adds the customer.
    /// </summary>
    public partial class AddQBCustomer
    {
        private ButtonX saveButton;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            contentPanel = new Panel();
            messageLabel = new LabelX();
            customerLabel = new LabelX();
            customerComboBox = new ComboBoxEx();
            okButton = new ButtonX();
            addButton = new ButtonX();
            cancelButton = new ButtonX();
            saveButton = new ButtonX();
            statusLabel = new LabelX();
            detailsPanel = new PanelEx();
            layoutPanel = new TableLayoutPanel();
            tabControl = new SuperTabControl();
            generalTabPanel = new SuperTabControlPanel();
            generalTab = new SuperTabItem();
            paymentTabPanel = new SuperTabControlPanel();
            paymentTab = new SuperTabItem();
            taxTabPanel = new SuperTabControlPanel();
            taxTab = new SuperTabItem();
            qbTextBoxCustomerName = new TelvoLio.Controls.TextBoxBase();
            cityTextBox = new TelvoLio.Controls.TextBoxBase();
            customerFaxTextBox = new TelvoLio.Controls.TextBoxBase();
            countryTextBox = new TelvoLio.Controls.TextBoxBase();
            streetTextBox = new TelvoLio.Controls.TextBoxBase();
            stateTextBox = new TelvoLio.Controls.TextBoxBase();
            zipTextBox = new TelvoLio.Controls.TextBoxBase();
            contactTextBox = new TelvoLio.Controls.TextBoxBase();
            websiteTextBox = new TelvoLio.Controls.TextBoxBase();
            phoneTextBox = new TelvoLio.Controls.TextBoxBase();
            faxTextBox = new TelvoLio.Controls.TextBoxBase();
            emailTextBox = new TelvoLio.Controls.TextBoxBase();
            richTextBoxExAddress = new RichTextBoxEx();
            billingAddressBox = new RichTextBoxEx();
            qbComboTaxCode = new ComboBoxEx();
            qbComboTaxItem = new ComboBoxEx();
            taxIdTextBox = new TelvoLio.Controls.TextBoxBase();
            qbComboPaymentTerms = new ComboBoxEx();
            noteTextBox = new TelvoLio.Controls.TextBoxBase();
            SuspendLayout();

            // a customer QuickBooks already has
            messageLabel.Name = "messageLabel";
            customerComboBox.Name = "customerComboBox";
            okButton.Name = "okButton";
            okButton.Text = "OK";
            okButton.Enabled = false;
            okButton.Click += OnFormLoad;
            addButton.Name = "addButton";
            addButton.Text = "Add New";
            addButton.Click += InitializeLayout;
            contentPanel.Name = "contentPanel";
            contentPanel.Dock = DockStyle.Top;
            DesignerLayout.Lines(contentPanel, null, messageLabel, DesignerLayout.Caption(customerLabel, "QuickBooks Customer"), customerComboBox, null, okButton, null, addButton);

            // a new customer
            qbTextBoxCustomerName.Name = "qbTextBoxCustomerName";
            qbTextBoxCustomerName.KeyUp += OnCustomerNameKeyUp;
            richTextBoxExAddress.Name = "richTextBoxExAddress";
            richTextBoxExAddress.MouseHover += richTextBoxExAddress_MouseHover;
            richTextBoxExAddress.KeyPress += OnAddressKeyPress;
            richTextBoxExAddress.TextChanged += OnAddressTextChanged;
            billingAddressBox.Name = "billingAddressBox";
            billingAddressBox.KeyPress += OnAddressKeyPress;
            billingAddressBox.TextChanged += OnAddressTextChanged;
            Tab(generalTab, generalTabPanel, "General", "Customer Name", qbTextBoxCustomerName, "Last Name", cityTextBox, "Middle Initial", customerFaxTextBox,
                "First Name", countryTextBox, "Bill To", richTextBoxExAddress, "Ship To", billingAddressBox, "Street", streetTextBox, "State", stateTextBox,
                "Zip", zipTextBox, "Contact", contactTextBox, "Web Site", websiteTextBox, "Phone", phoneTextBox, "Fax", faxTextBox, "E-mail", emailTextBox);
            qbComboTaxCode.Name = "qbComboTaxCode";
            qbComboTaxItem.Name = "qbComboTaxItem";
            Tab(taxTab, taxTabPanel, "Sales Tax", "Tax Code", qbComboTaxCode, "Tax Item", qbComboTaxItem, "Resale Number", taxIdTextBox);
            qbComboPaymentTerms.Name = "qbComboPaymentTerms";
            qbComboPaymentTerms.DataSourceChanged += OnPaymentTermsLoad;
            Tab(paymentTab, paymentTabPanel, "Payment", "Terms", qbComboPaymentTerms, "Note", noteTextBox);
            tabControl.Name = "tabControl";
            tabControl.Dock = DockStyle.Fill;
            tabControl.Controls.AddRange(new Control[] { generalTabPanel, taxTabPanel, paymentTabPanel });
            tabControl.Tabs.AddRange(new BaseItem[] { generalTab, taxTab, paymentTab });
            detailsPanel.Name = "detailsPanel";
            detailsPanel.Dock = DockStyle.Fill;
            detailsPanel.Visible = false;
            detailsPanel.Controls.Add(tabControl);

            saveButton.Name = "saveButton";
            saveButton.Text = "Save";
            saveButton.Click += SaveCustomer;
            cancelButton.Name = "cancelButton";
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;
            statusLabel.Name = "statusLabel";
            statusLabel.Text = "The customer was not added to QuickBooks.";
            statusLabel.Visible = false;
            layoutPanel.Name = "layoutPanel";
            layoutPanel.Dock = DockStyle.Bottom;
            layoutPanel.Height = 34;
            layoutPanel.ColumnCount = 3;
            layoutPanel.Controls.Add(statusLabel, 0, 0);
            layoutPanel.Controls.Add(saveButton, 1, 0);
            layoutPanel.Controls.Add(cancelButton, 2, 0);

            ClientSize = new System.Drawing.Size(760, 460);
            Controls.Add(detailsPanel);
            Controls.Add(layoutPanel);
            Controls.Add(contentPanel);
            CancelButton = cancelButton;
            Name = "AddQBCustomer";
            Text = "Add QuickBooks Customer";
            Load += AddQBCustomer_Load;
            Shown += AddQBCustomer_Shown;
            HelpRequested += AddQBCustomer_HelpRequested;
            ResumeLayout(false);
        }

        private static void Tab(SuperTabItem item, SuperTabControlPanel panel, string text, params object[] captionsAndBoxes)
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

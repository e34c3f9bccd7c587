using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.QBControls;

namespace TelvoLio.QBVendor
{
    /// <summary>
    /// The window's designer part (its InitializeComponent stands in no file of the tree): only the controls and events
    /// the window's code uses. On top the choice of a vendor QuickBooks already has; below, the tabs of a new vendor's
    /// name and address, payment, tax and other fields; Save adds the new vendor.
    /// </summary>
    public partial class AddQBVendor
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            mainPanel = new PanelEx();
            titleLabel = new LabelX();
            termsComboBox = new ComboBoxEx();
            browseButton = new ButtonX();
            statusLabel = new LabelX();
            layoutPanel = new TableLayoutPanel();
            mainTabControl = new SuperTabControl();
            generalTabPanel = new SuperTabControlPanel();
            generalTab = new SuperTabItem();
            addressTabPanel = new SuperTabControlPanel();
            addressTab = new SuperTabItem();
            paymentTabPanel = new SuperTabControlPanel();
            paymentTab = new SuperTabItem();
            taxTabPanel = new SuperTabControlPanel();
            taxTab = new SuperTabItem();
            qbTextBoxVendorName = new TelvoLio.Controls.TextBoxBase();
            nameTextBox = new TelvoLio.Controls.TextBoxBase();
            accountTextBox = new TelvoLio.Controls.TextBoxBase();
            phoneTextBox = new TelvoLio.Controls.TextBoxBase();
            faxTextBox = new TelvoLio.Controls.TextBoxBase();
            emailTextBox = new TelvoLio.Controls.TextBoxBase();
            richTextBoxExAddress = new RichTextBoxEx();
            addressPreview = new RichTextBoxEx();
            addressLine1TextBox = new TelvoLio.Controls.TextBoxBase();
            addressLine2TextBox = new TelvoLio.Controls.TextBoxBase();
            addressLine3TextBox = new TelvoLio.Controls.TextBoxBase();
            cityTextBox = new TelvoLio.Controls.TextBoxBase();
            stateTextBox = new TelvoLio.Controls.TextBoxBase();
            zipTextBox = new TelvoLio.Controls.TextBoxBase();
            countryTextBox = new TelvoLio.Controls.TextBoxBase();
            qbComboPaymentTerms = new ComboBoxEx();
            creditLimitTextBox = new TelvoLio.Controls.TextBoxBase();
            openingBalanceTextBox = new TelvoLio.Controls.TextBoxBase();
            currencyTextBox = new TelvoLio.Controls.TextBoxBase();
            taxIdTextBox = new TelvoLio.Controls.TextBoxBase();
            closeButton = new ButtonX();
            cancelButton = new ButtonX();
            SuspendLayout();

            // a vendor QuickBooks already has
            termsComboBox.Name = "termsComboBox";
            browseButton.Name = "browseButton";
            browseButton.Text = "Use";
            browseButton.Enabled = false;
            browseButton.Click += OnFormLoad;
            statusLabel.Name = "statusLabel";
            mainPanel.Name = "mainPanel";
            mainPanel.Dock = DockStyle.Top;
            DesignerLayout.Lines(mainPanel, DesignerLayout.Caption(titleLabel, "QuickBooks Vendor"), termsComboBox, null, browseButton, null, statusLabel);

            // a new vendor
            qbTextBoxVendorName.Name = "qbTextBoxVendorName";
            richTextBoxExAddress.Name = "richTextBoxExAddress";
            richTextBoxExAddress.Leave += CopyAddressPreview;
            addressPreview.Name = "addressPreview";
            Tab(generalTab, generalTabPanel, "General", "Vendor Name", qbTextBoxVendorName, "Contact", nameTextBox, "Account", accountTextBox,
                "Phone", phoneTextBox, "Fax", faxTextBox, "E-mail", emailTextBox);
            Tab(addressTab, addressTabPanel, "Address", "Billed From", richTextBoxExAddress, "Shipped From", addressPreview, "Address 1", addressLine1TextBox,
                "Address 2", addressLine2TextBox, "Address 3", addressLine3TextBox, "City", cityTextBox, "State", stateTextBox, "Zip", zipTextBox, "Country", countryTextBox);
            qbComboPaymentTerms.Name = "qbComboPaymentTerms";
            Tab(paymentTab, paymentTabPanel, "Payment", "Terms", qbComboPaymentTerms, "Credit Limit", creditLimitTextBox, "Opening Balance", openingBalanceTextBox, "Currency", currencyTextBox);
            Tab(taxTab, taxTabPanel, "Tax", "Tax ID", taxIdTextBox);
            mainTabControl.Name = "mainTabControl";
            mainTabControl.Dock = DockStyle.Fill;
            mainTabControl.Controls.AddRange(new Control[] { generalTabPanel, addressTabPanel, paymentTabPanel, taxTabPanel });
            mainTabControl.Tabs.AddRange(new BaseItem[] { generalTab, addressTab, paymentTab, taxTab });

            closeButton.Name = "closeButton";
            closeButton.Text = "Save";
            closeButton.Click += SaveButtonClick;
            cancelButton.Name = "cancelButton";
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;
            layoutPanel.Name = "layoutPanel";
            layoutPanel.Dock = DockStyle.Bottom;
            layoutPanel.Height = 34;
            layoutPanel.ColumnCount = 2;
            layoutPanel.Controls.Add(closeButton, 0, 0);
            layoutPanel.Controls.Add(cancelButton, 1, 0);

            ClientSize = new System.Drawing.Size(520, 560);
            Controls.Add(mainTabControl);
            Controls.Add(layoutPanel);
            Controls.Add(mainPanel);
            CancelButton = cancelButton;
            Name = "AddQBVendor";
            Text = "Add QuickBooks Vendor";
            Load += AddQBVendorLoad;
            Load += OnFormLoad2;
            Shown += OnTermsComboLoad;
            Shown += InitializePaymentTerms;
            HelpRequested += OnHelpRequested;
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
                controls[i + 1].Name = controls[i + 1].Name.Length > 0 ? controls[i + 1].Name : text + i;
            }
            DesignerLayout.Lines(panel, controls);
        }
    }
}

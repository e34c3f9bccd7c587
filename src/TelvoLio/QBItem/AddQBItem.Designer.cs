using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.QBControls;

namespace TelvoLio.QBItem
{
    /// <summary>
    /// The window's designer part (its InitializeComponent stands in no file of the tree): only the controls and events
    /// the window's code uses. The item type and the map-to-an-existing-item choice on top; the name, sales, purchase and
    /// inventory sections below; the buttons and the busy indicator at the bottom.
    /// </summary>
    public partial class AddQBItem
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            layoutPanel = new TableLayoutPanel();
            itemGroup = new GroupPanel();
            iconLabel = new LabelX();
            skuLabel = new LabelX();
            typeCombo = new ComboBoxEx();
            modeComboBox = new ComboBoxEx();
            cogPanel = new PanelEx();
            accountCombo = new ComboBoxEx();
            mapButton = new ButtonX();
            cogAccountPanel = new PanelEx();
            nameLabel = new LabelX();
            nameBox = new TextBoxX();
            descriptionLabel = new LabelX();
            descriptionBox = new TextBoxX();
            notesLabel = new LabelX();
            notesTextBox = new RichTextBoxEx();
            salesGroup = new GroupPanel();
            salesLabel = new LabelX();
            salesPriceBox = new QBTextBoxCalc();
            salesAccountLabel = new LabelX();
            itemComboBox = new ComboBoxEx();
            salesTaxLabel = new LabelX();
            salesTaxCombo = new ComboBoxEx();
            salesDescriptionBox = new RichTextBoxEx();
            pricingGroup = new GroupPanel();
            purchaseLabel = new LabelX();
            purchasePriceBox = new QBTextBoxCalc();
            purchaseAccountLabel = new LabelX();
            purchaseCombo = new ComboBoxEx();
            costLabel = new LabelX();
            costCalcBox = new QBTextBoxCalc();
            vendorGroup = new GroupPanel();
            cogLabel = new LabelX();
            cogCombo = new ComboBoxEx();
            assetLabel = new LabelX();
            assetCombo = new ComboBoxEx();
            reorderLabel = new LabelX();
            reorderPointBox = new TextBoxX();
            quantityLabel = new LabelX();
            minQuantityBox = new TextBoxX();
            maxQuantityBox = new TextBoxX();
            buttonLayout = new TableLayoutPanel();
            saveButton = new ButtonX();
            clearButton = new ButtonX();
            cancelButton = new ButtonX();
            busyIndicator = new CircularProgress();
            statusLabel = new LabelX();
            loadWorker = new System.ComponentModel.BackgroundWorker();
            SuspendLayout();

            iconLabel.Name = "iconLabel";
            iconLabel.Dock = DockStyle.Top;
            skuLabel.Name = "skuLabel";
            typeCombo.Name = "typeCombo";
            typeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            modeComboBox.Name = "modeComboBox";
            modeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            itemGroup.Name = "itemGroup";
            itemGroup.Text = "Item";
            itemGroup.Dock = DockStyle.Top;
            itemGroup.Height = 70;
            Row(itemGroup, 0, skuLabel, typeCombo);
            Row(itemGroup, 30, null, modeComboBox);

            // mapping the SKU to an item QuickBooks already has
            accountCombo.Name = "accountCombo";
            mapButton.Name = "mapButton";
            mapButton.Text = "Map";
            mapButton.Enabled = false;
            mapButton.Click += OnSaveClicked;
            cogPanel.Name = "cogPanel";
            cogPanel.Dock = DockStyle.Top;
            cogPanel.Height = 30;
            Row(cogPanel, 0, accountCombo, mapButton);

            // a new item's name and notes
            nameLabel.Text = "Name";
            nameBox.Name = "nameBox";
            descriptionLabel.Text = "Description";
            descriptionBox.Name = "descriptionBox";
            notesLabel.Text = "Notes";
            notesTextBox.Name = "notesTextBox";
            cogAccountPanel.Name = "cogAccountPanel";
            cogAccountPanel.Dock = DockStyle.Top;
            cogAccountPanel.Height = 90;
            cogAccountPanel.Visible = false;
            Row(cogAccountPanel, 0, nameLabel, nameBox);
            Row(cogAccountPanel, 30, descriptionLabel, descriptionBox);
            Row(cogAccountPanel, 60, notesLabel, notesTextBox);

            salesLabel.Text = "Sales Price";
            salesPriceBox.Name = "salesPriceBox";
            salesAccountLabel.Text = "Income Account";
            itemComboBox.Name = "itemComboBox";
            salesTaxLabel.Text = "Tax Code";
            salesTaxCombo.Name = "salesTaxCombo";
            salesDescriptionBox.Name = "salesDescriptionBox";
            salesGroup.Name = "salesGroup";
            salesGroup.Text = "Sales";
            Section(salesGroup, salesLabel, salesPriceBox, salesAccountLabel, itemComboBox, salesTaxLabel, salesTaxCombo, null, salesDescriptionBox);

            purchaseLabel.Text = "Cost";
            purchasePriceBox.Name = "purchasePriceBox";
            purchaseAccountLabel.Text = "Expense Account";
            purchaseCombo.Name = "purchaseCombo";
            costLabel.Text = "Average Cost";
            costCalcBox.Name = "costCalcBox";
            pricingGroup.Name = "pricingGroup";
            pricingGroup.Text = "Purchase";
            Section(pricingGroup, purchaseLabel, purchasePriceBox, purchaseAccountLabel, purchaseCombo, costLabel, costCalcBox);

            cogLabel.Text = "COGS Account";
            cogCombo.Name = "cogCombo";
            assetLabel.Text = "Asset Account";
            assetCombo.Name = "assetCombo";
            reorderLabel.Text = "Reorder Point";
            reorderPointBox.Name = "reorderPointBox";
            quantityLabel.Text = "Min / Max";
            minQuantityBox.Name = "minQuantityBox";
            maxQuantityBox.Name = "maxQuantityBox";
            vendorGroup.Name = "vendorGroup";
            vendorGroup.Text = "Inventory";
            Section(vendorGroup, cogLabel, cogCombo, assetLabel, assetCombo, reorderLabel, reorderPointBox, quantityLabel, minQuantityBox, null, maxQuantityBox);

            layoutPanel.Name = "layoutPanel";
            layoutPanel.Dock = DockStyle.Fill;
            layoutPanel.ColumnCount = 1;
            layoutPanel.Controls.Add(salesGroup);
            layoutPanel.Controls.Add(pricingGroup);
            layoutPanel.Controls.Add(vendorGroup);

            saveButton.Name = "saveButton";
            saveButton.Text = "Save";
            saveButton.Click += OnAddItemClicked;
            clearButton.Name = "clearButton";
            clearButton.Text = "Clear";
            clearButton.Click += (sender, e) => ClearItemFields();
            cancelButton.Name = "cancelButton";
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;
            busyIndicator.Name = "busyIndicator";
            busyIndicator.Visible = false;
            statusLabel.Name = "statusLabel";
            statusLabel.Text = "Adding the item to QuickBooks...";
            statusLabel.Visible = false;
            buttonLayout.Name = "buttonLayout";
            buttonLayout.Dock = DockStyle.Bottom;
            buttonLayout.Height = 34;
            buttonLayout.ColumnCount = 5;
            buttonLayout.Controls.AddRange(new Control[] { busyIndicator, statusLabel, saveButton, clearButton, cancelButton });

            loadWorker.WorkerReportsProgress = true;
            loadWorker.DoWork += OnLookupDoWork;
            loadWorker.ProgressChanged += OnLookupProgressChanged;
            loadWorker.RunWorkerCompleted += OnLookupCompleted;

            ClientSize = new System.Drawing.Size(560, 520);
            Controls.Add(layoutPanel);
            Controls.Add(cogAccountPanel);
            Controls.Add(cogPanel);
            Controls.Add(itemGroup);
            Controls.Add(iconLabel);
            Controls.Add(buttonLayout);
            CancelButton = cancelButton;
            Name = "AddQBItem";
            Text = "Add QuickBooks Item";
            Load += OnFormLoad;
            Load += ConfigureControls;
            Shown += InitializeItemForm;
            HelpRequested += OnHelpRequested;
            ResumeLayout(false);
        }

        /// <summary>A caption and its box on one line of a panel.</summary>
        private static void Row(Control panel, int top, Control caption, Control box)
        {
            if (caption != null)
            {
                caption.SetBounds(6, top + 4, 110, 22);
                panel.Controls.Add(caption);
            }
            box.SetBounds(120, top + 4, 300, 22);
            panel.Controls.Add(box);
        }

        /// <summary>A section's captions and boxes, two to a line.</summary>
        private static void Section(GroupPanel group, params Control[] pairs)
        {
            group.Width = 540;
            group.Height = 30 * ((pairs.Length + 1) / 2) + 24;
            for (int i = 0; i < pairs.Length; i += 2)
                Row(group, 30 * (i / 2), pairs[i], pairs[i + 1]);
        }
    }
}

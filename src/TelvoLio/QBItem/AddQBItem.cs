/*
 * A dialog that takes one data row and lets the user pick a value from a combo box to store
 * against it. The constructor keeps the row; on load the form fills four lookup tables from the
 * "QB" connection and binds the first one to accountCombo, with the display and value members
 * chosen by the current value of SingletonHolder31. Each edit to the combo text sets the map
 * button's flag. On save, the combo's value is written with the row's key to the "priceList"
 * connection, and the public fields qbItemID, quit and Mapped are set before SlotHolder074.Finish
 * is called.
 */
using A0 = DevComponents.DotNetBar;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TelvoLio.QBControls;
using TelvoLio.Core;
using Singletons;

namespace TelvoLio.QBItem
{
    public partial class AddQBItem : A0.OfficeForm
    {
        private QuickBooksGateway idReader;
        /// <summary>
        /// Used only by OnSaveClicked to write the chosen value; lookupDbConnection below serves
        /// only the four queries in LoadLookupTables.
        /// </summary>
        private DBConnect itemDbConnection = new DBConnect("priceList");
        private DBConnect lookupDbConnection = new DBConnect("QB");
        /// <summary>
        /// Null until LoadLookupTables runs, so anything that binds it must run after that call.
        /// </summary>
        private DataTable incomeAccountTable;
        private DataTable cogAccountTable;
        private DataTable inventoryAccountTable;
        private DataTable assetAccountTable;
        private DataTable itemTable = new DataTable();
        /// <summary>
        /// The row passed to the constructor; load and save both read it with the same resource
        /// column key.
        /// </summary>
        private DataRow currentRow;
        private DataTable itemTable2;
        private bool isInitialized;
        private string itemTableName = "Cost_of_Goods_Sold";
        private string itemSkuColumn = "Inventory_Income";
        private string itemNameColumn = "Inventory_Asset";
        private string itemTypeColumn = "Sku";

        /// <summary>
        /// Set from a constant in OnSaveClicked.
        /// </summary>
        public bool Mapped;
        public string qbItemID;
        public string qbItemSku;
        public DataRow ItemDR;
        public DataTable qbCOGDT;
        public DataTable qbInventoryIncomeDT;
        public DataTable qbAssetDT;
        public bool InventoryItem;
        private long alertTimeout;

        /// <summary>
        /// Starts from a constant and is set again from another constant when the user saves.
        /// </summary>
        public bool quit = IntConstants.GetIndex(18444) != 0;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel layoutPanel;
        private A0.Controls.GroupPanel itemGroup;
        private A0.LabelX skuLabel;
        private A0.Controls.ComboBoxEx typeCombo;
        private System.Windows.Forms.TableLayoutPanel inputLayout;
        private System.Windows.Forms.TableLayoutPanel buttonLayout;
        private A0.ButtonX saveButton;
        private A0.ButtonX cancelButton;
        private A0.ButtonX clearButton;
        private A0.PanelEx cogPanel;
        private A0.Controls.ComboBoxEx accountCombo;
        private A0.ButtonX mapButton;
        private A0.LabelX descriptionLabel;
        private A0.LabelX iconLabel;
        private A0.ButtonX browseButton;
        private A0.LabelX nameLabel;
        private A0.PanelEx incomePanel;
        private A0.Controls.TextBoxX descriptionBox;
        private A0.Controls.ComboBoxEx modeComboBox;
        private A0.Controls.CheckBoxX taxableCheck;
        private A0.Controls.TextBoxX nameBox;
        private A0.LabelX priceLabel;
        private A0.LabelX costLabel;
        private A0.PanelEx assetPanel;
        private A0.PanelEx cogAccountPanel;
        private A0.PanelEx inventoryPanel;
        private A0.Controls.GroupPanel vendorGroup;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateInput;
        private A0.Controls.TextBoxX reorderPointBox;
        private A0.Controls.TextBoxX minQuantityBox;
        private A0.Controls.TextBoxX maxQuantityBox;
        private A0.Controls.ComboBoxEx vendorCombo;
        private A0.LabelX vendorLabel;
        private A0.LabelX reorderLabel;
        private A0.LabelX quantityLabel;
        private A0.LabelX dateLabel;
        private A0.LabelX weightLabel;
        private A0.Controls.GroupPanel pricingGroup;
        private QBTextBoxCalc costCalcBox;
        private A0.Controls.ComboBoxEx cogCombo;
        private A0.Controls.ComboBoxEx assetCombo;
        private A0.LabelX cogLabel;
        private A0.LabelX assetLabel;
        private A0.LabelX notesLabel;
        private A0.Controls.RichTextBoxEx notesBox;
        private A0.Controls.GroupPanel salesGroup;
        private QBTextBoxCalc salesPriceBox;
        private A0.Controls.ComboBoxEx itemComboBox;
        private A0.Controls.ComboBoxEx salesTaxCombo;
        private A0.LabelX salesLabel;
        private A0.LabelX salesAccountLabel;
        private A0.LabelX salesTaxLabel;
        private A0.Controls.RichTextBoxEx salesDescriptionBox;
        private A0.Controls.ComboBoxEx unitOfMeasureCombo;
        private A0.Controls.ComboBoxEx purchaseCombo;
        private QBTextBoxCalc purchasePriceBox;
        private A0.Controls.RichTextBoxEx notesTextBox;
        private A0.LabelX purchaseLabel;
        private A0.LabelX purchaseAccountLabel;
        private A0.LabelX purchaseTaxLabel;
        private A0.LabelX purchaseDescriptionLabel;
        private A0.Controls.CircularProgress busyIndicator;
        private System.Windows.Forms.Panel overlayPanel;
        private A0.LabelX statusLabel;
        private System.ComponentModel.BackgroundWorker loadWorker;
        #region context

        /// <summary>
        /// The row is stored before InitializeComponent, so currentRow already holds it when
        /// OnFormLoad reads it.
        /// </summary>
        public AddQBItem(DataRow sku)
        {
            idReader = new QuickBooksGateway();
            currentRow = sku;
            InitializeComponent();
            SingletonHolder051.Apply(this, SingletonHolder41.Resolve(this));
        }

        #endregion

        #region private members

        private void OnFormLoad(object sender, System.EventArgs e)
        {
            // Must run first, because the binding below uses incomeAccountTable, which stays null
            // until this call fills it.
            LoadLookupTables();

            InstanceHolder1073.SetSize(this, new System.Drawing.Size(IntConstants.GetIndex(15012), IntConstants.GetIndex(15016)));
            // The label text joins a resource string with the row's value under the same column
            // key that OnSaveClicked uses as the update key.
            InstanceHolder0543.SetRtf(iconLabel, InstanceHolder0082.Create(StringResources.GetString(16821), SlotHolder122.ToText(SingletonHolder100.GetValue(currentRow, StringResources.GetString(47263)))));
            SingletonHolder082.Bind(accountCombo, incomeAccountTable);
            InstanceHolder040.Bind(accountCombo, SingletonHolder31.Current());
            // The display member and, on the next line, the value key both depend on the same test
            // of SingletonHolder31.Current(), so they always change together.
            SingletonHolder02.SetMember(accountCombo, SingletonHolder005.Matches(SingletonHolder31.Current(), StringResources.GetString(16791)) ? StringResources.GetString(47765) : StringResources.GetString(47710));
            InstanceHolder138.SetKey(accountCombo, SingletonHolder005.Matches(SingletonHolder31.Current(), StringResources.GetString(16791)) ? StringResources.GetString(47903) : StringResources.GetString(47820));
            InstanceHolder0643.Bind(accountCombo, StringResources.GetString(8811));
            SlotHolder010.SetStatus(accountCombo, IntConstants.GetIndex(15020));
        }

        private void ConfigureControls(object sender, System.EventArgs e)
        {
            SingletonHolder032.SetFlag(cogPanel, IntConstants.GetIndex(15024) != 0);
            // Each call adds one more TextChanged subscription, so calling this twice would run
            // UpdateMapButtonState twice per edit.
            accountCombo.TextChanged += new System.EventHandler(UpdateMapButtonState);

        }

        /// <summary>
        /// Fills all four account tables from lookupDbConnection, one query each.
        /// </summary>
        private void LoadLookupTables()
        {
            // Only this query text includes SingletonHolder31.Current(), so the income list
            // depends on that value, while the other three queries use fixed resource strings.
            incomeAccountTable = InstanceHolder0723.Query(lookupDbConnection, InstanceHolder0082.Create(StringResources.GetString(47986), SingletonHolder31.Current()), IntConstants.GetIndex(15028), IntConstants.GetIndex(15032), "", "", "", IntConstants.GetIndex(15036) != 0);
            cogAccountTable = InstanceHolder0723.Query(lookupDbConnection, StringResources.GetString(48059), IntConstants.GetIndex(15040), IntConstants.GetIndex(15044), "", "", "", IntConstants.GetIndex(15048) != 0);
            inventoryAccountTable = InstanceHolder0723.Query(lookupDbConnection, StringResources.GetString(48140), IntConstants.GetIndex(15052), IntConstants.GetIndex(15056), "", "", "", IntConstants.GetIndex(15060) != 0);
            assetAccountTable = InstanceHolder0723.Query(lookupDbConnection, StringResources.GetString(48219), IntConstants.GetIndex(15064), IntConstants.GetIndex(15068), "", "", "", IntConstants.GetIndex(15072) != 0);

        }

        #endregion private members

        #region event handlers

        /// <summary>
        /// Runs on every text change of accountCombo and sets the flag from a constant, whatever
        /// text was entered.
        /// </summary>
        private void UpdateMapButtonState(object sender, System.EventArgs e)
        {
            InstanceHolder1393.SetFlag(mapButton, IntConstants.GetIndex(15076) != 0);
        }

        /// <summary>
        /// Reads the combo's value, writes it against the row's key, sets the result fields, and
        /// then calls Finish.
        /// </summary>
        private void OnSaveClicked(object sender, System.EventArgs e)
        {
            InstanceHolder1002.Set(SlotHolder115.Get());
            // qbItemID must be set here, because the update call on the next statement passes it.
            qbItemID = SlotHolder122.ToText(SlotHolder111.Read(accountCombo));

            // The row key is read with the same column key used for the label in OnFormLoad. The
            // third argument is a second value read from accountCombo.
            SingletonHolder1042.Update(itemDbConnection, SlotHolder122.ToText(SingletonHolder100.GetValue(currentRow, StringResources.GetString(47263))), qbItemID, InstanceHolder0802.Read(accountCombo));

            // Both flags are set before Finish is called, so they already hold their new values
            // when it runs.
            quit = IntConstants.GetIndex(15080) != 0;
            Mapped = IntConstants.GetIndex(15084) != 0;
            SlotHolder074.Finish(this);
        }

        #endregion event handlers
    }
}

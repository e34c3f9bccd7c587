/*
 * Builds the options dialog. It records which tab to open and creates the designer controls, then
 * sets each switch, text box and visibility flag from one of three sources: stored settings read
 * through the form's database connection, license features from the license provider, or enable
 * checks on singleton holders. Several switches also decide whether related tabs and groups are
 * visible. The QuickBooks switch gets its change handler only after its stored value has been
 * loaded and applied.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Design;
using TelvoLio.EllavanReports;
using TelvoLio.Controls;
using TelvoLio.DBUpdate;
using TelvoLio.Dispositions;
using TelvoLio.DYMO;
using TelvoLio.NFA;
using TelvoLio.Seller;
using TelvoLio.Utility;
using Singletons;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace TelvoLio.Option
{
    public partial class OptionsForm : OfficeForm
    {
        public OptionsForm(string selectTab = "superTabItemGlobal")
        {
            dbConnection = new DBConnect("");
            optionsStore = new ErrorReporter();
            moduleControls = new Dictionary<string, ModuleControl>();
            fileName = "";
            backupPath = "";
            exportPath = "";
            dataTable = new DataTable();
            selectedFolder = string.Empty;
            fileNames = new string[] { "Customer Name", "Phone Numbers", "Customer Address", "Trade Name", "Received Date", "Photo Id", "Agency Type" };

            // The caller's tab name replaces the empty default just set above. With no argument,
            // the global settings tab is used.
            selectedFolder = selectTab;

            // Every control assignment below depends on the designer having created the controls
            // first, so this call must stay ahead of them.
            InitializeComponent();

            printEnableSwitch.Click += SaveTransferReceipt;

            // Stored settings come back as text from the database, and AsBoolean turns each one
            // into the switch state.
            switchButtonSecurity.Value = Data.GetData(dbConnection, "PasswordEnabled").AsBoolean();
            switchButtonWelcome.Value = Data.GetData(dbConnection, "WelcomeGreetings").AsBoolean();
            gsReturnSwitchBox.Value = Data.GetData(dbConnection, "GLDateToday").AsBoolean();
            switchButtonStickyDate.Value = StickyDateProvider.Instance.IsEnabled();
            switchButtonFFLNumber.Value = LicenseProvider.Instance.Get().ComplyWith(LicenseFeatureEnum.AcquisitionReceiptNumber);
            complexSwitch.Value = InstanceHolder0610.IsEnabled();
            switchButtonGSReturn.Value = Data.GetData(dbConnection, "CalculateGSBReturn").AsBoolean();
            switchButtonNFA.Value = LicenseProvider.Instance.Get().ComplyWith(LicenseFeatureEnum.NfaTracking);
            quickBooksSwitchBox.Value = Data.GetData(dbConnection, "QuickBooksOnlineEnabled").AsBoolean();

            auctionEnableLabel.Visible = Utility.Utility.IsOptionEnabled();
            auctionEnableSwitchBox.Visible = Utility.Utility.IsOptionEnabled();
            auctionEnableSwitchBox.Value = Data.GetData(dbConnection, StringResources.GetString(109252)).AsBoolean();

            // This only ever shows the NFA sequence group. When the check fails, the group keeps
            // its designer visibility.
            if (InstanceHolder0846.IsEnabled())
            {
                groupPanelNfaSequence.Visible = true;
            }

            switchButtonNFASequence.Value = LicenseProvider.Instance.Get().ComplyWith(LicenseFeatureEnum.NfaTracking);
            nfaDateBox.Text = Data.GetData(dbConnection, "SetCommonManufacturerFFL", "", false);
            switchButtonComplexManufacturing.Value = LicenseProvider.Instance.Get().ComplyWith(LicenseFeatureEnum.ComplexManufacturingNumber);
            textBoxXManFFL.Visible = false;

            // The manufacturing tab follows the license feature. Its inner group additionally
            // needs the validator to grant the feature, so a license without that grant shows the
            // tab but not the group.
            superTabItemManufacturing.Visible = switchButtonComplexManufacturing.Value;

            if (switchButtonComplexManufacturing.Value)
            {
                if (MergePillsLicenseValidator.Instance.IsFeatureGranted())
                {
                    complexManufacturingGroup.Visible = true;
                }
            }

            string sliderOne = Data.GetData(dbConnection, "UseQuickBooksPos");
            bool ok;

            // bool.TryParse accepts only "true" or "false", ignoring case and surrounding
            // whitespace. For example, "True" turns the switch on, while a missing setting or text
            // such as "1" leaves it off.
            if (bool.TryParse(sliderOne, out ok))
            {
                switchButtonQuickBooks.Value = Convert.ToBoolean(sliderOne);
            }
            else
            {
                switchButtonQuickBooks.Value = false;
            }

            // The handler is attached only after the stored value is loaded and applied, so
            // loading the setting does not run HandleQuickBooksToggle.
            SingletonHolder0744.Apply(switchButtonQuickBooks.Value);
            switchButtonQuickBooks.ValueChanged += HandleQuickBooksToggle;

            topazSettings.Visible = LicenseProvider.Instance.Get().ComplyWith(LicenseFeatureEnum.TopazDevice, "");

            switchButtonPackingSlip.Value = LicenseProvider.Instance.Get().ComplyWith(LicenseFeatureEnum.PackingSlip);
            printEnableSwitch.Value = SelfHolder108.IsEnabled();
            autoSaveSwitch.Value = SingletonHolder0922.IsEnabled();
            firstValueTextBox.Visible = false;
            superTabItemManufacturing.Visible = switchButtonComplexManufacturing.Value;

            DataTable licenseTable = SelfHolder110.GetLicenseTable();

            // Only the first license row is read. If the table has no rows, the EIN controls keep
            // their designer visibility.
            if (licenseTable.Rows.Count > 0)
            {
                einGroup.Visible = licenseTable.Rows[0][StringResources.GetString(11050)].ToString() == StringResources.GetString(4756);
                einHintLabel.Visible = licenseTable.Rows[0][StringResources.GetString(11701)].ToString().Trim() == StringResources.GetString(205500);
                einSwitch.Visible = licenseTable.Rows[0][StringResources.GetString(11701)].ToString().Trim() == StringResources.GetString(205500);
            }

            // Convert.ToBoolean accepts only "True" or "False" text (case-insensitive). Any other
            // stored value throws a FormatException here, because unlike the QuickBooks setting
            // this one is not checked with TryParse first.
            einSwitch.Value = Convert.ToBoolean(Data.GetData(dbConnection, StringResources.GetString(197083), StringResources.GetString(44161), false));
            switchButtonStateWait.Value = Data.GetData(dbConnection, "AutoCalcInvWait").AsBoolean();
        }
    }
}

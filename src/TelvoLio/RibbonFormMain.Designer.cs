namespace TelvoLio
{
    public partial class RibbonFormMain : global::DevComponents.DotNetBar.RibbonForm
    {
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RibbonFormMain));
            this.ribbonControlMain = new global::DevComponents.DotNetBar.RibbonControl();
            this.ribbonPanelRecords = new global::DevComponents.DotNetBar.RibbonPanel();
            this.ribbonBarRecords = new global::DevComponents.DotNetBar.RibbonBar();
            this.buttonItemRecords = new global::DevComponents.DotNetBar.ButtonItem();
            this.commandRecords = new global::DevComponents.DotNetBar.Command(this.components);
            this.ribbonBarReports = new global::DevComponents.DotNetBar.RibbonBar();
            this.buttonItemReports = new global::DevComponents.DotNetBar.ButtonItem();
            this.ribbonBarTools = new global::DevComponents.DotNetBar.RibbonBar();
            this.buttonItemManage = new global::DevComponents.DotNetBar.ButtonItem();
            this.commandManage = new global::DevComponents.DotNetBar.Command(this.components);
            this.commandRefresh = new global::DevComponents.DotNetBar.Command(this.components);
            this.buttonItemImport = new global::DevComponents.DotNetBar.ButtonItem();
            this.commandImport = new global::DevComponents.DotNetBar.Command(this.components);
            this.buttonItemExport = new global::DevComponents.DotNetBar.ButtonItem();
            this.commandExport = new global::DevComponents.DotNetBar.Command(this.components);
            this.buttonItemSettings = new global::DevComponents.DotNetBar.ButtonItem();
            this.commandSettings = new global::DevComponents.DotNetBar.Command(this.components);
            this.buttonItemSubscription = new global::DevComponents.DotNetBar.ButtonItem();
            this.ribbonTabFirearms = new global::DevComponents.DotNetBar.RibbonTabItem();
            this.labelItemUser = new global::DevComponents.DotNetBar.LabelItem();
            this.buttonItemAccount = new global::DevComponents.DotNetBar.ButtonItem();
            this.labelItemLicense = new global::DevComponents.DotNetBar.LabelItem();
            this.labelItemVersion = new global::DevComponents.DotNetBar.LabelItem();
            this.buttonItemHelp = new global::DevComponents.DotNetBar.ButtonItem();
            this.buttonItemHelpSupport = new global::DevComponents.DotNetBar.ButtonItem();
            this.buttonItemHelpUserGuide = new global::DevComponents.DotNetBar.ButtonItem();
            this.buttonItemHelpCheckForUpdates = new global::DevComponents.DotNetBar.ButtonItem();
            this.buttonItemHelpAbout = new global::DevComponents.DotNetBar.ButtonItem();
            this.applicationButtonMain = new global::DevComponents.DotNetBar.ApplicationButton();
            this.buttonItemExit = new global::DevComponents.DotNetBar.ButtonItem();
            this.buttonItemLogout = new global::DevComponents.DotNetBar.ButtonItem();
            this.commandLogout = new global::DevComponents.DotNetBar.Command(this.components);
            this.qatCustomizeItem = new global::DevComponents.DotNetBar.QatCustomizeItem();
            this.styleManager = new global::DevComponents.DotNetBar.StyleManager(this.components);
            this.tabStripMdi = new global::DevComponents.DotNetBar.TabStrip();
            this.buttonUpdate = new global::DevComponents.DotNetBar.ButtonX();
            this.commandUpdate = new global::DevComponents.DotNetBar.Command(this.components);
            this.timerSession = new global::System.Windows.Forms.Timer(this.components);
            this.timerStatus = new global::System.Windows.Forms.Timer(this.components);
            this.timerUpdateCheck = new global::System.Windows.Forms.Timer(this.components);
            this.backgroundWorkerUpdate = new global::System.ComponentModel.BackgroundWorker();
            this.superTooltip = new global::DevComponents.DotNetBar.SuperTooltip();
            this.timerStartup = new global::System.Windows.Forms.Timer(this.components);
            this.statusStrip1 = new global::System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelUser = new global::System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelMessage = new global::System.Windows.Forms.ToolStripStatusLabel();
            this.buttonRenewMaintenance = new global::DevComponents.DotNetBar.ButtonX();
            this.commandRenewMaintenance = new global::DevComponents.DotNetBar.Command(this.components);
            this.backgroundWorkerSubscription = new global::System.ComponentModel.BackgroundWorker();
            this.timerSubscription = new global::System.Windows.Forms.Timer(this.components);
            this.backgroundWorkerMigration = new global::System.ComponentModel.BackgroundWorker();
            this.ribbonControlMain.SuspendLayout();
            this.ribbonPanelRecords.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            //
            // ribbonControlMain
            //
            //
            //
            //
            this.ribbonControlMain.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonControlMain.CaptionVisible = true;
            this.ribbonControlMain.Controls.Add(this.ribbonPanelRecords);
            this.ribbonControlMain.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.ribbonControlMain.Items.AddRange(new global::DevComponents.DotNetBar.BaseItem[] {
            this.ribbonTabFirearms,
            this.labelItemUser,
            this.buttonItemAccount,
            this.labelItemLicense,
            this.labelItemVersion,
            this.buttonItemHelp});
            this.ribbonControlMain.KeyTipsFont = new global::System.Drawing.Font("Tahoma", 7F);
            this.ribbonControlMain.Location = new global::System.Drawing.Point(5, 1);
            this.ribbonControlMain.MdiSystemItemVisible = false;
            this.ribbonControlMain.Name = "ribbonControlMain";
            this.ribbonControlMain.Padding = new global::System.Windows.Forms.Padding(0, 0, 1, 0);
            this.ribbonControlMain.QuickToolbarItems.AddRange(new global::DevComponents.DotNetBar.BaseItem[] {
            this.applicationButtonMain,
            this.buttonItemLogout,
            this.qatCustomizeItem});
            this.ribbonControlMain.Size = new global::System.Drawing.Size(1117, 154);
            this.ribbonControlMain.Style = global::DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonControlMain.SystemText.MaximizeRibbonText = "&Maximize the Ribbon";
            this.ribbonControlMain.SystemText.MinimizeRibbonText = "Mi&nimize the Ribbon";
            this.ribbonControlMain.SystemText.QatAddItemText = "&Add to Quick Access Toolbar";
            this.ribbonControlMain.SystemText.QatCustomizeMenuLabel = "<b>Customize Quick Access Toolbar</b>";
            this.ribbonControlMain.SystemText.QatCustomizeText = "&Customize Quick Access Toolbar...";
            this.ribbonControlMain.SystemText.QatDialogAddButton = "&Add >>";
            this.ribbonControlMain.SystemText.QatDialogCancelButton = "Cancel";
            this.ribbonControlMain.SystemText.QatDialogCaption = "Customize Quick Access Toolbar";
            this.ribbonControlMain.SystemText.QatDialogCategoriesLabel = "&Choose commands from:";
            this.ribbonControlMain.SystemText.QatDialogOkButton = "OK";
            this.ribbonControlMain.SystemText.QatDialogPlacementCheckbox = "&Place Quick Access Toolbar below the Ribbon";
            this.ribbonControlMain.SystemText.QatDialogRemoveButton = "&Remove";
            this.ribbonControlMain.SystemText.QatPlaceAboveRibbonText = "&Place Quick Access Toolbar above the Ribbon";
            this.ribbonControlMain.SystemText.QatPlaceBelowRibbonText = "&Place Quick Access Toolbar below the Ribbon";
            this.ribbonControlMain.SystemText.QatRemoveItemText = "&Remove from Quick Access Toolbar";
            this.ribbonControlMain.TabGroupHeight = 14;
            this.ribbonControlMain.TabIndex = 0;
            //
            // ribbonPanelRecords
            //
            this.ribbonPanelRecords.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ribbonPanelRecords.ColorSchemeStyle = global::DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonPanelRecords.Controls.Add(this.ribbonBarTools);
            this.ribbonPanelRecords.Controls.Add(this.ribbonBarReports);
            this.ribbonPanelRecords.Controls.Add(this.ribbonBarRecords);
            this.ribbonPanelRecords.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanelRecords.Location = new global::System.Drawing.Point(1, 122);
            this.ribbonPanelRecords.Name = "ribbonPanelRecords";
            this.ribbonPanelRecords.Padding = new global::System.Windows.Forms.Padding(0);
            this.ribbonPanelRecords.Size = new global::System.Drawing.Size(1126, 80);
            //
            //
            //
            this.ribbonPanelRecords.Style.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            //
            //
            //
            this.ribbonPanelRecords.StyleMouseDown.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            //
            //
            //
            this.ribbonPanelRecords.StyleMouseOver.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanelRecords.TabIndex = 2;
            //
            // ribbonBarRecords
            //
            this.ribbonBarRecords.AutoOverflowEnabled = true;
            //
            //
            //
            this.ribbonBarRecords.BackgroundMouseOverStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            //
            //
            //
            this.ribbonBarRecords.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBarRecords.ContainerControlProcessDialogKey = true;
            this.ribbonBarRecords.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.ribbonBarRecords.DragDropSupport = true;
            this.ribbonBarRecords.Items.AddRange(new global::DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemRecords});
            this.ribbonBarRecords.LicenseKey = "F962CEC7-CF4E-4a00-A9CB-7F4764CC6115";
            this.ribbonBarRecords.Location = new global::System.Drawing.Point(0, 0);
            this.ribbonBarRecords.Name = "ribbonBarRecords";
            this.ribbonBarRecords.Size = new global::System.Drawing.Size(100, 80);
            this.ribbonBarRecords.Style = global::DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonBarRecords.TabIndex = 0;
            this.ribbonBarRecords.Text = "Records";
            //
            //
            //
            this.ribbonBarRecords.TitleStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            //
            //
            //
            this.ribbonBarRecords.TitleStyleMouseOver.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            //
            // buttonItemRecords
            //
            this.buttonItemRecords.Command = this.commandRecords;
            this.buttonItemRecords.Image = ((global::System.Drawing.Image)(resources.GetObject("buttonItemRecords.Image")));
            this.buttonItemRecords.Name = "buttonItemRecords";
            this.buttonItemRecords.SubItemsExpandWidth = 14;
            this.superTooltip.SetSuperTooltip(this.buttonItemRecords, new global::DevComponents.DotNetBar.SuperTooltipInfo("Bound Book", "", "Open the acquisition and disposition records.", null, null, global::DevComponents.DotNetBar.eTooltipColor.Gray));
            //
            // commandRecords
            //
            this.commandRecords.Name = "commandRecords";
            this.commandRecords.Executed += new global::System.EventHandler(this.commandRecords_Executed);
            //
            // ribbonBarReports
            //
            this.ribbonBarReports.AutoOverflowEnabled = true;
            //
            //
            //
            this.ribbonBarReports.BackgroundMouseOverStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            //
            //
            //
            this.ribbonBarReports.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBarReports.ContainerControlProcessDialogKey = true;
            this.ribbonBarReports.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.ribbonBarReports.DragDropSupport = true;
            this.ribbonBarReports.Items.AddRange(new global::DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemReports});
            this.ribbonBarReports.LicenseKey = "F962CEC7-CF4E-4a00-A9CB-7F4764CC6115";
            this.ribbonBarReports.Location = new global::System.Drawing.Point(100, 0);
            this.ribbonBarReports.Name = "ribbonBarReports";
            this.ribbonBarReports.Size = new global::System.Drawing.Size(100, 80);
            this.ribbonBarReports.Style = global::DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonBarReports.TabIndex = 1;
            this.ribbonBarReports.Text = "Reports";
            //
            //
            //
            this.ribbonBarReports.TitleStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            //
            //
            //
            this.ribbonBarReports.TitleStyleMouseOver.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            //
            // buttonItemReports
            //
            this.buttonItemReports.Image = ((global::System.Drawing.Image)(resources.GetObject("buttonItemReports.Image")));
            this.buttonItemReports.Name = "buttonItemReports";
            this.buttonItemReports.NotificationMarkOffset = new global::System.Drawing.Point(-4, 4);
            this.buttonItemReports.NotificationMarkPosition = global::DevComponents.DotNetBar.eNotificationMarkPosition.TopRight;
            this.buttonItemReports.SubItemsExpandWidth = 14;
            this.buttonItemReports.Click += new global::System.EventHandler(this.buttonItemReports_Click);
            //
            // ribbonBarTools
            //
            this.ribbonBarTools.AutoOverflowEnabled = true;
            //
            //
            //
            this.ribbonBarTools.BackgroundMouseOverStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            //
            //
            //
            this.ribbonBarTools.BackgroundStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBarTools.ContainerControlProcessDialogKey = true;
            this.ribbonBarTools.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.ribbonBarTools.DragDropSupport = true;
            this.ribbonBarTools.Items.AddRange(new global::DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemManage,
            this.buttonItemImport,
            this.buttonItemExport,
            this.buttonItemSettings,
            this.buttonItemSubscription});
            this.ribbonBarTools.LicenseKey = "F962CEC7-CF4E-4a00-A9CB-7F4764CC6115";
            this.ribbonBarTools.Location = new global::System.Drawing.Point(200, 0);
            this.ribbonBarTools.Name = "ribbonBarTools";
            this.ribbonBarTools.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.ribbonBarTools.Size = new global::System.Drawing.Size(400, 80);
            this.ribbonBarTools.Style = global::DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonBarTools.TabIndex = 2;
            this.ribbonBarTools.Text = "Tools";
            //
            //
            //
            this.ribbonBarTools.TitleStyle.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            //
            //
            //
            this.ribbonBarTools.TitleStyleMouseOver.CornerType = global::DevComponents.DotNetBar.eCornerType.Square;
            //
            // buttonItemManage
            //
            this.buttonItemManage.Command = this.commandManage;
            this.buttonItemManage.Image = ((global::System.Drawing.Image)(resources.GetObject("buttonItemManage.Image")));
            this.buttonItemManage.ImagePosition = global::DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItemManage.ItemAlignment = global::DevComponents.DotNetBar.eItemAlignment.Center;
            this.buttonItemManage.Name = "buttonItemManage";
            this.buttonItemManage.NotificationMarkOffset = new global::System.Drawing.Point(-4, 4);
            this.buttonItemManage.NotificationMarkPosition = global::DevComponents.DotNetBar.eNotificationMarkPosition.TopRight;
            this.buttonItemManage.SubItemsExpandWidth = 14;
            this.superTooltip.SetSuperTooltip(this.buttonItemManage, new global::DevComponents.DotNetBar.SuperTooltipInfo("Manage Records", "", "Open the record management window.", null, null, global::DevComponents.DotNetBar.eTooltipColor.Gray));
            this.buttonItemManage.Text = "Manage";
            //
            // commandManage
            //
            this.commandManage.Name = "commandManage";
            this.commandManage.Text = "Manage";
            this.commandManage.Executed += new global::System.EventHandler(this.commandManage_Executed);
            //
            // commandRefresh
            //
            this.commandRefresh.Name = "commandRefresh";
            this.commandRefresh.Executed += new global::System.EventHandler(this.commandRefresh_Executed);
            //
            // buttonItemImport
            //
            this.buttonItemImport.Command = this.commandImport;
            this.buttonItemImport.Enabled = false;
            this.buttonItemImport.Image = ((global::System.Drawing.Image)(resources.GetObject("buttonItemImport.Image")));
            this.buttonItemImport.Name = "buttonItemImport";
            this.buttonItemImport.NotificationMarkOffset = new global::System.Drawing.Point(-4, 4);
            this.buttonItemImport.NotificationMarkPosition = global::DevComponents.DotNetBar.eNotificationMarkPosition.TopRight;
            this.buttonItemImport.SubItemsExpandWidth = 14;
            this.superTooltip.SetSuperTooltip(this.buttonItemImport, new global::DevComponents.DotNetBar.SuperTooltipInfo("Import Records", "", "Import records into the bound book.", null, null, global::DevComponents.DotNetBar.eTooltipColor.Gray));
            this.buttonItemImport.Text = "Import";
            //
            // commandImport
            //
            this.commandImport.Name = "commandImport";
            this.commandImport.Text = "Import";
            this.commandImport.Executed += new global::System.EventHandler(this.commandImport_Executed);
            //
            // buttonItemExport
            //
            this.buttonItemExport.Command = this.commandExport;
            this.buttonItemExport.Image = ((global::System.Drawing.Image)(resources.GetObject("buttonItemExport.Image")));
            this.buttonItemExport.Name = "buttonItemExport";
            this.superTooltip.SetSuperTooltip(this.buttonItemExport, new global::DevComponents.DotNetBar.SuperTooltipInfo("Export Records", "", "Export records from the bound book.", null, null, global::DevComponents.DotNetBar.eTooltipColor.Gray));
            this.buttonItemExport.Text = "Export";
            this.buttonItemExport.Visible = false;
            //
            // commandExport
            //
            this.commandExport.Name = "commandExport";
            this.commandExport.Executed += new global::System.EventHandler(this.commandExport_Executed);
            //
            // buttonItemSettings
            //
            this.buttonItemSettings.Command = this.commandSettings;
            this.buttonItemSettings.Image = ((global::System.Drawing.Image)(resources.GetObject("buttonItemSettings.Image")));
            this.buttonItemSettings.Name = "buttonItemSettings";
            this.buttonItemSettings.SubItemsExpandWidth = 14;
            this.superTooltip.SetSuperTooltip(this.buttonItemSettings, new global::DevComponents.DotNetBar.SuperTooltipInfo("Settings", "", "Change the application settings.", null, null, global::DevComponents.DotNetBar.eTooltipColor.Gray));
            //
            // commandSettings
            //
            this.commandSettings.Name = "commandSettings";
            this.commandSettings.Executed += new global::System.EventHandler(this.commandSettings_Executed);
            //
            // buttonItemSubscription
            //
            this.buttonItemSubscription.Image = ((global::System.Drawing.Image)(resources.GetObject("buttonItemSubscription.Image")));
            this.buttonItemSubscription.Name = "buttonItemSubscription";
            this.buttonItemSubscription.NotificationMarkOffset = new global::System.Drawing.Point(-4, 4);
            this.buttonItemSubscription.NotificationMarkPosition = global::DevComponents.DotNetBar.eNotificationMarkPosition.TopRight;
            this.buttonItemSubscription.SubItemsExpandWidth = 14;
            this.superTooltip.SetSuperTooltip(this.buttonItemSubscription, new global::DevComponents.DotNetBar.SuperTooltipInfo("Subscription", "", "View and manage your subscription.", null, null, global::DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new global::System.Drawing.Size(0, 0)));
            this.buttonItemSubscription.Text = "Subscription";
            this.buttonItemSubscription.Visible = false;
            this.buttonItemSubscription.Click += new global::System.EventHandler(this.buttonItemSubscription_Click);
            //
            // ribbonTabFirearms
            //
            this.ribbonTabFirearms.Checked = true;
            this.ribbonTabFirearms.Name = "ribbonTabFirearms";
            this.ribbonTabFirearms.Panel = this.ribbonPanelRecords;
            this.ribbonTabFirearms.Text = "Records";
            //
            // labelItemUser
            //
            this.labelItemUser.Font = new global::System.Drawing.Font("Segoe UI", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItemUser.ItemAlignment = global::DevComponents.DotNetBar.eItemAlignment.Far;
            this.labelItemUser.Name = "labelItemUser";
            this.labelItemUser.PaddingLeft = 4;
            this.labelItemUser.TextAlignment = global::System.Drawing.StringAlignment.Far;
            this.labelItemUser.Visible = false;
            this.labelItemUser.Width = 200;
            //
            // buttonItemAccount
            //
            this.buttonItemAccount.Image = ((global::System.Drawing.Image)(resources.GetObject("buttonItemAccount.Image")));
            this.buttonItemAccount.ImagePosition = global::DevComponents.DotNetBar.eImagePosition.Right;
            this.buttonItemAccount.ItemAlignment = global::DevComponents.DotNetBar.eItemAlignment.Far;
            this.buttonItemAccount.Name = "buttonItemAccount";
            this.buttonItemAccount.ShowSubItems = false;
            this.superTooltip.SetSuperTooltip(this.buttonItemAccount, new global::DevComponents.DotNetBar.SuperTooltipInfo("Account", "Click to manage your account.", "Shows the account that is signed in.", ((global::System.Drawing.Image)(resources.GetObject("buttonItemAccount.SuperTooltip"))), null, global::DevComponents.DotNetBar.eTooltipColor.Gray, true, true, new global::System.Drawing.Size(0, 0)));
            this.buttonItemAccount.Visible = false;
            this.buttonItemAccount.Click += new global::System.EventHandler(this.buttonItemAccount_Click);
            //
            // labelItemLicense
            //
            this.labelItemLicense.Image = ((global::System.Drawing.Image)(resources.GetObject("labelItemLicense.Image")));
            this.labelItemLicense.ImagePosition = global::DevComponents.DotNetBar.eImagePosition.Right;
            this.labelItemLicense.ItemAlignment = global::DevComponents.DotNetBar.eItemAlignment.Far;
            this.labelItemLicense.Name = "labelItemLicense";
            this.labelItemLicense.PaddingLeft = 4;
            this.superTooltip.SetSuperTooltip(this.labelItemLicense, new global::DevComponents.DotNetBar.SuperTooltipInfo("License", "", "Shows the state of your license.", ((global::System.Drawing.Image)(resources.GetObject("labelItemLicense.SuperTooltip"))), null, global::DevComponents.DotNetBar.eTooltipColor.Gray, true, false, new global::System.Drawing.Size(0, 0)));
            this.labelItemLicense.Visible = false;
            this.labelItemLicense.Click += new global::System.EventHandler(this.labelItemLicense_Click);
            //
            // labelItemVersion
            //
            this.labelItemVersion.Font = new global::System.Drawing.Font("Segoe UI", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItemVersion.Image = ((global::System.Drawing.Image)(resources.GetObject("labelItemVersion.Image")));
            this.labelItemVersion.ItemAlignment = global::DevComponents.DotNetBar.eItemAlignment.Far;
            this.labelItemVersion.Name = "labelItemVersion";
            this.labelItemVersion.PaddingLeft = 4;
            this.superTooltip.SetSuperTooltip(this.labelItemVersion, new global::DevComponents.DotNetBar.SuperTooltipInfo("Version", "", resources.GetString("labelItemVersion.SuperTooltip"), null, null, global::DevComponents.DotNetBar.eTooltipColor.Gray));
            this.labelItemVersion.Text = "Version";
            //
            // buttonItemHelp
            //
            this.buttonItemHelp.Image = ((global::System.Drawing.Image)(resources.GetObject("buttonItemHelp.Image")));
            this.buttonItemHelp.ItemAlignment = global::DevComponents.DotNetBar.eItemAlignment.Far;
            this.buttonItemHelp.Name = "buttonItemHelp";
            this.buttonItemHelp.SubItems.AddRange(new global::DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemHelpSupport,
            this.buttonItemHelpUserGuide,
            this.buttonItemHelpCheckForUpdates,
            this.buttonItemHelpAbout});
            this.superTooltip.SetSuperTooltip(this.buttonItemHelp, new global::DevComponents.DotNetBar.SuperTooltipInfo("Help", "Press F1 for help.", "Open the user guide or other help.", ((global::System.Drawing.Image)(resources.GetObject("buttonItemHelp.SuperTooltip"))), ((global::System.Drawing.Image)(resources.GetObject("buttonItemHelp.SuperTooltip1"))), global::DevComponents.DotNetBar.eTooltipColor.Gray));
            this.buttonItemHelp.Click += new global::System.EventHandler(this.buttonItemHelpUserGuide_Click);
            //
            // buttonItemHelpSupport
            //
            this.buttonItemHelpSupport.Icon = ((global::System.Drawing.Icon)(resources.GetObject("buttonItemHelpSupport.Icon")));
            this.buttonItemHelpSupport.Name = "buttonItemHelpSupport";
            this.buttonItemHelpSupport.Text = "Support";
            this.buttonItemHelpSupport.Click += new global::System.EventHandler(this.buttonItemHelpSupport_Click);
            //
            // buttonItemHelpUserGuide
            //
            this.buttonItemHelpUserGuide.Icon = ((global::System.Drawing.Icon)(resources.GetObject("buttonItemHelpUserGuide.Icon")));
            this.buttonItemHelpUserGuide.Name = "buttonItemHelpUserGuide";
            this.buttonItemHelpUserGuide.Text = "User Guide";
            this.buttonItemHelpUserGuide.Click += new global::System.EventHandler(this.buttonItemHelpUserGuide_Click);
            //
            // buttonItemHelpCheckForUpdates
            //
            this.buttonItemHelpCheckForUpdates.Icon = ((global::System.Drawing.Icon)(resources.GetObject("buttonItemHelpCheckForUpdates.Icon")));
            this.buttonItemHelpCheckForUpdates.Name = "buttonItemHelpCheckForUpdates";
            this.buttonItemHelpCheckForUpdates.Text = "Check for Updates";
            this.buttonItemHelpCheckForUpdates.Click += new global::System.EventHandler(this.buttonItemHelpCheckForUpdates_Click);
            //
            // buttonItemHelpAbout
            //
            this.buttonItemHelpAbout.Icon = ((global::System.Drawing.Icon)(resources.GetObject("buttonItemHelpAbout.Icon")));
            this.buttonItemHelpAbout.Name = "buttonItemHelpAbout";
            this.buttonItemHelpAbout.Text = "About";
            this.buttonItemHelpAbout.Click += new global::System.EventHandler(this.buttonItemHelpAbout_Click);
            //
            // applicationButtonMain
            //
            this.applicationButtonMain.AutoExpandOnClick = true;
            this.applicationButtonMain.CanCustomize = false;
            this.applicationButtonMain.ColorTable = global::DevComponents.DotNetBar.eButtonColor.Blue;
            this.applicationButtonMain.Command = this.commandManage;
            this.applicationButtonMain.HotTrackingStyle = global::DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.applicationButtonMain.Image = ((global::System.Drawing.Image)(resources.GetObject("applicationButtonMain.Image")));
            this.applicationButtonMain.ImagePaddingHorizontal = 2;
            this.applicationButtonMain.ImagePaddingVertical = 2;
            this.applicationButtonMain.Name = "applicationButtonMain";
            this.applicationButtonMain.ShowSubItems = false;
            this.applicationButtonMain.SubItems.AddRange(new global::DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemExit});
            this.applicationButtonMain.Text = "&File";
            this.applicationButtonMain.ExpandChange += new global::System.EventHandler(this.applicationButtonMain_ExpandChange);
            this.applicationButtonMain.PopupClose += new global::System.EventHandler(this.applicationButtonMain_PopupClose);
            //
            // buttonItemExit
            //
            this.buttonItemExit.Image = ((global::System.Drawing.Image)(resources.GetObject("buttonItemExit.Image")));
            this.buttonItemExit.Name = "buttonItemExit";
            this.buttonItemExit.Text = "E&xit";
            this.buttonItemExit.Click += new global::System.EventHandler(this.buttonItemExit_Click);
            //
            // buttonItemLogout
            //
            this.buttonItemLogout.ButtonStyle = global::DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItemLogout.Command = this.commandLogout;
            this.buttonItemLogout.Image = ((global::System.Drawing.Image)(resources.GetObject("buttonItemLogout.Image")));
            this.buttonItemLogout.Name = "buttonItemLogout";
            this.superTooltip.SetSuperTooltip(this.buttonItemLogout, new global::DevComponents.DotNetBar.SuperTooltipInfo("Log Out", "", "Sign out and return to the login screen.", null, null, global::DevComponents.DotNetBar.eTooltipColor.Gray));
            this.buttonItemLogout.Text = "Log Out";
            //
            // commandLogout
            //
            this.commandLogout.Name = "commandLogout";
            this.commandLogout.Text = "Log Out";
            this.commandLogout.Executed += new global::System.EventHandler(this.commandLogout_Executed);
            //
            // qatCustomizeItem
            //
            this.qatCustomizeItem.Name = "qatCustomizeItem";
            this.qatCustomizeItem.Visible = false;
            //
            // styleManager
            //
            this.styleManager.ManagerStyle = global::DevComponents.DotNetBar.eStyle.Office2010Blue;
            this.styleManager.MetroColorParameters = new global::DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(global::System.Drawing.Color.White, global::System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154))))));
            //
            // tabStripMdi
            //
            this.tabStripMdi.AutoSelectAttachedControl = true;
            this.tabStripMdi.CanReorderTabs = true;
            this.tabStripMdi.CloseButtonOnTabsVisible = true;
            this.tabStripMdi.CloseButtonVisible = false;
            this.tabStripMdi.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.tabStripMdi.Location = new global::System.Drawing.Point(5, 155);
            this.tabStripMdi.MdiForm = this;
            this.tabStripMdi.MdiTabbedDocuments = true;
            this.tabStripMdi.Name = "tabStripMdi";
            this.tabStripMdi.SelectedTab = null;
            this.tabStripMdi.Size = new global::System.Drawing.Size(1117, 26);
            this.tabStripMdi.Style = global::DevComponents.DotNetBar.eTabStripStyle.Office2007Document;
            this.tabStripMdi.TabAlignment = global::DevComponents.DotNetBar.eTabStripAlignment.Top;
            this.tabStripMdi.TabCloseButtonHot = ((global::System.Drawing.Image)(resources.GetObject("tabStripMdi.TabCloseButtonHot")));
            this.tabStripMdi.TabCloseButtonNormal = ((global::System.Drawing.Image)(resources.GetObject("tabStripMdi.TabCloseButtonNormal")));
            this.tabStripMdi.TabIndex = 4;
            this.tabStripMdi.TabLayoutType = global::DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabStripMdi.Text = "tabStripMdi";
            this.tabStripMdi.ThemeAware = true;
            //
            // buttonUpdate
            //
            this.buttonUpdate.AccessibleRole = global::System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonUpdate.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.buttonUpdate.ColorTable = global::DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonUpdate.Command = this.commandUpdate;
            this.buttonUpdate.FocusCuesEnabled = false;
            this.buttonUpdate.Location = new global::System.Drawing.Point(870, 3);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new global::System.Drawing.Size(120, 23);
            this.buttonUpdate.TabIndex = 5;
            this.buttonUpdate.Text = "Update Available";
            //
            // commandUpdate
            //
            this.commandUpdate.Name = "commandUpdate";
            this.commandUpdate.Executed += new global::System.EventHandler(this.commandUpdate_Executed);
            //
            // timerSession
            //
            this.timerSession.Interval = 60000;
            this.timerSession.Tick += new global::System.EventHandler(this.timerSession_Tick);
            //
            // timerStatus
            //
            this.timerStatus.Interval = 1000;
            this.timerStatus.Tick += new global::System.EventHandler(this.timerStatus_Tick);
            //
            // timerUpdateCheck
            //
            this.timerUpdateCheck.Enabled = true;
            this.timerUpdateCheck.Interval = 3600000;
            this.timerUpdateCheck.Tick += new global::System.EventHandler(this.timerUpdateCheck_Tick);
            //
            // backgroundWorkerUpdate
            //
            this.backgroundWorkerUpdate.WorkerSupportsCancellation = true;
            this.backgroundWorkerUpdate.DoWork += new global::System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerUpdate_DoWork);
            this.backgroundWorkerUpdate.RunWorkerCompleted += new global::System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerUpdate_RunWorkerCompleted);
            //
            // superTooltip
            //
            this.superTooltip.DefaultTooltipSettings = new global::DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, global::DevComponents.DotNetBar.eTooltipColor.Gray);
            this.superTooltip.LicenseKey = "F962CEC7-CF4E-4a00-A9CB-7F4764CC6115";
            //
            // timerStartup
            //
            this.timerStartup.Tick += new global::System.EventHandler(this.timerStartup_Tick);
            //
            // statusStrip1
            //
            this.statusStrip1.BackColor = global::System.Drawing.Color.Transparent;
            this.statusStrip1.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject("statusStrip1.BackgroundImage")));
            this.statusStrip1.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelUser,
            this.toolStripStatusLabelMessage});
            this.statusStrip1.Location = new global::System.Drawing.Point(5, 663);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new global::System.Drawing.Size(1117, 22);
            this.statusStrip1.TabIndex = 6;
            this.statusStrip1.Text = "statusStrip1";
            //
            // toolStripStatusLabelUser
            //
            this.toolStripStatusLabelUser.BackColor = global::System.Drawing.SystemColors.Control;
            this.toolStripStatusLabelUser.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.toolStripStatusLabelUser.Image = ((global::System.Drawing.Image)(resources.GetObject("toolStripStatusLabelUser.Image")));
            this.toolStripStatusLabelUser.ImageScaling = global::System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusLabelUser.Name = "toolStripStatusLabelUser";
            this.toolStripStatusLabelUser.Size = new global::System.Drawing.Size(120, 17);
            this.toolStripStatusLabelUser.Text = "Not signed in";
            //
            // toolStripStatusLabelMessage
            //
            this.toolStripStatusLabelMessage.BackColor = global::System.Drawing.SystemColors.Control;
            this.toolStripStatusLabelMessage.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.toolStripStatusLabelMessage.Name = "toolStripStatusLabelMessage";
            this.toolStripStatusLabelMessage.Size = new global::System.Drawing.Size(0, 17);
            //
            // buttonRenewMaintenance
            //
            this.buttonRenewMaintenance.AccessibleRole = global::System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonRenewMaintenance.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRenewMaintenance.ColorTable = global::DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonRenewMaintenance.Command = this.commandRenewMaintenance;
            this.buttonRenewMaintenance.Location = new global::System.Drawing.Point(740, 3);
            this.buttonRenewMaintenance.Name = "buttonRenewMaintenance";
            this.buttonRenewMaintenance.Size = new global::System.Drawing.Size(120, 23);
            this.buttonRenewMaintenance.TabIndex = 7;
            this.buttonRenewMaintenance.Text = "Renew Maintenance";
            this.buttonRenewMaintenance.Visible = false;
            //
            // commandRenewMaintenance
            //
            this.commandRenewMaintenance.Name = "commandRenewMaintenance";
            this.commandRenewMaintenance.Executed += new global::System.EventHandler(this.commandRenewMaintenance_Executed);
            //
            // backgroundWorkerSubscription
            //
            this.backgroundWorkerSubscription.WorkerSupportsCancellation = true;
            this.backgroundWorkerSubscription.DoWork += new global::System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerSubscription_DoWork);
            this.backgroundWorkerSubscription.RunWorkerCompleted += new global::System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerSubscription_RunWorkerCompleted);
            //
            // timerSubscription
            //
            this.timerSubscription.Interval = 600000;
            this.timerSubscription.Tick += new global::System.EventHandler(this.timerSubscription_Tick);
            //
            // backgroundWorkerMigration
            //
            this.backgroundWorkerMigration.WorkerReportsProgress = true;
            this.backgroundWorkerMigration.WorkerSupportsCancellation = true;
            this.backgroundWorkerMigration.DoWork += new global::System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerMigration_DoWork);
            this.backgroundWorkerMigration.ProgressChanged += new global::System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerMigration_ProgressChanged);
            this.backgroundWorkerMigration.RunWorkerCompleted += new global::System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerMigration_RunWorkerCompleted);
            //
            // RibbonFormMain
            //
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
            this.CausesValidation = false;
            this.ClientSize = new global::System.Drawing.Size(1127, 687);
            this.Controls.Add(this.buttonRenewMaintenance);
            this.Controls.Add(this.buttonUpdate);
            this.Controls.Add(this.tabStripMdi);
            this.Controls.Add(this.ribbonControlMain);
            this.Controls.Add(this.statusStrip1);
            this.ForeColor = global::System.Drawing.Color.Black;
            this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "RibbonFormMain";
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FFL Tools";
            this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.RibbonFormMain_FormClosing);
            this.Load += new global::System.EventHandler(this.RibbonFormMain_Load);
            this.Shown += new global::System.EventHandler(this.RibbonFormMain_Shown);
            this.HelpRequested += new global::System.Windows.Forms.HelpEventHandler(this.RibbonFormMain_HelpRequested);
            this.ribbonControlMain.ResumeLayout(false);
            this.ribbonControlMain.PerformLayout();
            this.ribbonPanelRecords.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

// The welcome window's view: its menu bar, the licence panels, and a board of command buttons.
// Commands the welcome window has its own handler for run that handler; the others are the main
// window's commands and run there (RibbonFormMain.RunCommand), so each command has one copy.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.Core.UI
{
    public partial class Welcome
    {
        private ItemBarControl menuBar;
        private FlowLayoutPanel panelCommands;
        private FlowLayoutPanel panelLicences;

        private void InitializeComponent()
        {
            components = new Container();
            menuBar = new ItemBarControl();
            panelCommands = new FlowLayoutPanel();
            panelLicences = new FlowLayoutPanel();
            panelPremium = new PanelEx();
            panelLeft = new PanelEx();
            labelExpiry = new ReflectionLabel();
            labelUserName = new ReflectionLabel();
            panelMonthly = new PanelEx();
            labelMonthly = new ReflectionLabel();
            panelAnnual = new PanelEx();
            labelAnnual = new ReflectionLabel();
            buttonExit = new ButtonX();
            menuFile = new ButtonItem();
            menuHelp = new ButtonItem();
            menuTools = new ButtonItem();
            panelCenter = new PanelEx();
            labelPerpetual = new ReflectionLabel();
            panelEnterprise = new PanelEx();
            labelEnterprise = new ReflectionLabel();
            panelReports = new PanelEx();
            labelStandard = new ReflectionLabel();
            panelAdmin = new PanelEx();
            labelBasic = new ReflectionLabel();
            panelLite = new PanelEx();
            labelLite = new ReflectionLabel();
            panelFree = new PanelEx();
            labelFree = new ReflectionLabel();
            imageIcons = new ImageList(components);
            logoPicture = new PictureBox();
            menuAccount = new ButtonItem();
            buttonRenew = new ButtonX();
            itemDispositions = new ButtonItem();
            itemReports = new ButtonItem();
            itemInventory = new ButtonItem();
            itemSortedInventory = new ButtonItem();
            labelStatus = new ReflectionLabel();
            panelFooter = new PanelEx();
            labelMessage = new ReflectionLabel();
            panelMessage = new PanelEx();
            menuExit = new ButtonItem();
            menuAbout = new ButtonItem();
            menuCheck = new ButtonItem();
            menuSync = new ButtonItem();
            menuWarning = new ButtonItem();
            buttonClose = new ButtonX();
            menuHistory = new ButtonItem();
            menuReports = new ButtonItem();
            menuSettings = new ButtonItem();
            SuspendLayout();

            // Menu bar
            Item(menuFile, "&File");
            Item(menuExit, "Close", (s, e) => Close());
            menuFile.SubItems.Add(menuExit);
            Item(menuReports, "&Reports");
            Item(itemReports, "Bound Book", Reports_Button_Click);
            Item(itemInventory, "Inventory", OpenReportInventory);
            Item(itemSortedInventory, "Sorted Inventory", OpenSortedInventoryReport);
            Item(itemDispositions, "Dispositions", OpenDispositions);
            menuReports.SubItems.AddRange(new BaseItem[] { itemReports, itemInventory, itemSortedInventory, itemDispositions });
            Item(menuTools, "&Tools");
            Item(menuSettings, "Options", MainCommand("buttonOpenOptions"));
            Item(menuSync, "FTP Sync", MainCommand("buttonSyncFtpFiles"));
            Item(menuCheck, "Download Update", MainCommand("buttonDownloadAndRunUpdate"));
            Item(menuWarning, "Notices", MainCommand("buttonOpenNotices"));
            Item(menuHistory, "Backup Status", MainCommand("buttonCheckBackupStatus"));
            menuTools.SubItems.AddRange(new BaseItem[] { menuSettings, menuSync, menuCheck, menuWarning, menuHistory });
            Item(menuAccount, "&Account", MainCommand("buttonHandleSubscriptionRenewal"));
            Item(menuHelp, "&Help");
            Item(menuAbout, "Product Info", MainCommand("buttonShowProductInfo"));
            menuHelp.SubItems.Add(menuAbout);
            menuBar.Items.AddRange(new BaseItem[] { menuFile, menuReports, menuTools, menuAccount, menuHelp });
            menuBar.Dock = DockStyle.Top;
            menuBar.Height = 26;

            // User and licence
            logoPicture.Size = new Size(180, 90);
            logoPicture.SizeMode = PictureBoxSizeMode.Zoom;
            logoPicture.Location = new Point(10, 10);
            labelUserName.Location = new Point(10, 110);
            labelUserName.Size = new Size(180, 24);
            labelExpiry.Location = new Point(10, 140);
            labelExpiry.Size = new Size(180, 24);
            buttonRenew.Location = new Point(10, 172);
            buttonRenew.Size = new Size(180, 28);
            buttonRenew.Text = "Renew";
            buttonRenew.Click += new EventHandler(MainCommand("buttonHandleSubscriptionRenewal"));
            labelStatus.Location = new Point(10, 208);
            labelStatus.Size = new Size(180, 24);
            panelLeft.Controls.Add(logoPicture);
            panelLeft.Controls.Add(labelUserName);
            panelLeft.Controls.Add(labelExpiry);
            panelLeft.Controls.Add(buttonRenew);
            panelLeft.Controls.Add(labelStatus);
            panelLeft.Dock = DockStyle.Left;
            panelLeft.Width = 200;
            panelLeft.Visible = false;

            Tile(panelMonthly, labelMonthly, "Monthly");
            Tile(panelAnnual, labelAnnual, "Annual");
            Tile(panelCenter, labelPerpetual, "Perpetual");
            Tile(panelEnterprise, labelEnterprise, "Enterprise");
            Tile(panelReports, labelStandard, "Standard");
            Tile(panelAdmin, labelBasic, "Basic");
            Tile(panelLite, labelLite, "Lite");
            Tile(panelFree, labelFree, "Free");
            Tile(panelPremium, null, "Premium");
            Tile(panelMessage, labelMessage, string.Empty);
            Tile(panelFooter, null, string.Empty);
            panelLicences.Dock = DockStyle.Top;
            panelLicences.Height = 70;

            // Commands
            Command("Import Firearms", OpenFirearmImport);
            Command("Acquire", OpenAcquireForm);
            Command("Dispose", MainCommand("buttonOpenDisposeBaseForm"));
            Command("Dispositions", OpenDispositions);
            Command("Quick Disposition", OpenDispositionsQuick);
            Command("4473 Seller", OpenF4473Seller);
            Button leep = Command("State Check", LEEP_Button_Click);
            leep.EnabledChanged += new EventHandler(LEEP_Button_EnabledChanged);
            Button reports = Command("Bound Book", Reports_Button_Click);
            reports.EnabledChanged += new EventHandler(Reports_Button_EnabledChanged);
            Command("Dated Bound Book", MainCommand("buttonOpenStandardDatedEllavan"));
            Command("Gunsmith Book", MainCommand("buttonOpenGunsmithEllavan"));
            Command("Inquiry", MainCommand("buttonOpenInquiry"));
            Command("Lost / Stolen", MainCommand("buttonOpenLostAndStolenForm"));
            Command("Edit Firearm", MainCommand("buttonOpenEditFirearm"));
            Command("Vendors", MainCommand("buttonOpenVendorEditForm"));
            Command("Events", MainCommand("buttonOpenEventEditForm"));
            Command("IDs", MainCommand("buttonOpenEditIdForm"));
            Command("Inventory", OpenReportInventory);
            Command("Interactive Inventory", OpenInteractiveInventory);
            Command("Sorted Inventory", OpenSortedInventoryReport);
            buttonExit.Text = "Exit";
            buttonExit.Size = new Size(150, 40);
            buttonExit.Visible = false;
            buttonExit.Click += (s, e) => Application.Exit();
            buttonClose.Text = "Close";
            buttonClose.Size = new Size(150, 40);
            buttonClose.Visible = false;
            buttonClose.Click += (s, e) => Close();
            panelCommands.Controls.Add(buttonExit);
            panelCommands.Controls.Add(buttonClose);
            panelCommands.Dock = DockStyle.Fill;
            panelCommands.AutoScroll = true;
            panelCommands.Padding = new Padding(8);

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(980, 600);
            Controls.Add(panelCommands);
            Controls.Add(panelLicences);
            Controls.Add(panelLeft);
            Controls.Add(menuBar);
            KeyPreview = true;
            Name = "Welcome";
            Text = "Welcome";
            Load += new EventHandler(HandleFormLoad);
            Shown += new EventHandler(HandleFormClosing);
            Activated += new EventHandler(OnRefreshButtonState);
            ResumeLayout(false);
        }

        private static void Item(ButtonItem item, string text, EventHandler click = null)
        {
            item.Text = text;
            if (click != null)
                item.Click += click;
        }

        private void Tile(PanelEx panel, ReflectionLabel label, string text)
        {
            panel.Size = new Size(110, 60);
            panel.Visible = false;
            if (label != null)
            {
                label.Text = text;
                label.Dock = DockStyle.Fill;
                panel.Controls.Add(label);
            }
            panelLicences.Controls.Add(panel);
        }

        private Button Command(string text, EventHandler click)
        {
            ButtonX button = new ButtonX();
            button.Text = text;
            button.Size = new Size(150, 40);
            button.Click += click;
            panelCommands.Controls.Add(button);
            return button;
        }

        /// <summary>Shows a status message on the welcome window.</summary>
        private void SetStatusMessage(string message)
        {
            labelStatus.Text = message;
        }

        /// <summary>A handler running the main window's command of that name.</summary>
        private EventHandler MainCommand(string name)
        {
            return (sender, e) =>
            {
                RibbonFormMain main = MdiParent as RibbonFormMain;
                if (main != null)
                    main.RunCommand(name);
            };
        }
    }
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;

namespace TelvoLio.LEEP
{
    /// <summary>
    /// The Law Enforcement account's state check window: its designer part (no part of it holds one) with the
    /// controls, menus and events its code uses. The upper grid lists the pending checks, the lower one the checks
    /// answered; the browser shows the state's check form.
    /// </summary>
    public partial class NICSFormVA : OfficeForm
    {
        private void InitializeComponent()
        {
            components = new Container();
            navigationPane = new NavigationPane();
            navigationPanePanel = new NavigationPanePanel();
            navigationButton = new ButtonItem();
            layoutPanel = new TableLayoutPanel();
            refreshControl = new TimerControl();
            primaryGrid = new DataGridViewX();
            secondaryGrid = new DataGridViewX();
            pageBrowser = new WebBrowser();
            contextMenuGrid = new ContextMenuStrip(components);
            contextItemOne = new ToolStripMenuItem();
            contextItemTwo = new ToolStripMenuItem();
            contextItemThree = new ToolStripMenuItem();
            separatorGridOne = new ToolStripSeparator();
            contextItemFour = new ToolStripMenuItem();
            contextItemFive = new ToolStripMenuItem();
            separatorGridTwo = new ToolStripSeparator();
            contextItemSix = new ToolStripMenuItem();
            menuItemGridFilter = new ToolStripMenuItem();
            contextMenuMain = new ContextMenuStrip(components);
            menuItemOpen = new ToolStripMenuItem();
            emailMenuItem = new ToolStripMenuItem();
            menuItemPrint = new ToolStripMenuItem();
            separatorMain = new ToolStripSeparator();
            menuItemClose = new ToolStripMenuItem();
            separatorSecondary = new ToolStripSeparator();
            menuItemAlertOne = new ToolStripMenuItem();
            menuItemAlertTwo = new ToolStripMenuItem();
            menuItemAlertThree = new ToolStripMenuItem();
            alertTimer = new Timer(components);
            ((ISupportInitialize)primaryGrid).BeginInit();
            ((ISupportInitialize)secondaryGrid).BeginInit();
            SuspendLayout();

            navigationPane.Dock = DockStyle.Fill;
            navigationPane.Controls.Add(navigationPanePanel);
            navigationPane.Items.AddRange(new BaseItem[] { navigationButton });
            navigationButton.Text = "NICS";
            navigationButton.Checked = true;
            navigationPanePanel.ParentItem = navigationButton;
            navigationPanePanel.Controls.Add(layoutPanel);

            // layoutPanel: the refresh countdown, the pending checks, the answered checks, the check form.
            layoutPanel.Dock = DockStyle.Fill;
            layoutPanel.ColumnCount = 1;
            layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            layoutPanel.RowCount = 4;
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            layoutPanel.Controls.Add(refreshControl, 0, 0);
            layoutPanel.Controls.Add(primaryGrid, 0, 1);
            layoutPanel.Controls.Add(secondaryGrid, 0, 2);
            layoutPanel.Controls.Add(pageBrowser, 0, 3);
            refreshControl.Dock = DockStyle.Fill;

            primaryGrid.Dock = DockStyle.Fill;
            primaryGrid.AllowUserToAddRows = false;
            primaryGrid.AllowUserToDeleteRows = false;
            primaryGrid.ReadOnly = true;
            primaryGrid.MultiSelect = false;
            primaryGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            primaryGrid.ContextMenuStrip = contextMenuGrid;
            primaryGrid.MouseDown += OnGridMouseDown;
            primaryGrid.CellMouseDoubleClick += ClearGridsOnCellMouse;

            secondaryGrid.Dock = DockStyle.Fill;
            secondaryGrid.AllowUserToAddRows = false;
            secondaryGrid.AllowUserToDeleteRows = false;
            secondaryGrid.ReadOnly = true;
            secondaryGrid.MultiSelect = false;
            secondaryGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            secondaryGrid.ContextMenuStrip = contextMenuMain;
            secondaryGrid.MouseDown += OnRecordsGridMouseDown;
            secondaryGrid.CellFormatting += OnRecordsGridCellFormatting;
            secondaryGrid.CellMouseDoubleClick += ClearGridsOnCellMouse;

            pageBrowser.Dock = DockStyle.Fill;
            pageBrowser.ScriptErrorsSuppressed = true;
            pageBrowser.DocumentCompleted += OnBrowserDocumentCompleted;

            // contextMenuGrid: the commands on the pending check selected in the upper grid.
            contextMenuGrid.Items.AddRange(new ToolStripItem[] { contextItemOne, contextItemTwo, contextItemThree, separatorGridOne, contextItemFour, contextItemFive, separatorGridTwo, contextItemSix });
            contextMenuGrid.Opening += OnFormClosingCheck;
            contextMenuGrid.Closing += OnMenuDropDownClosing;
            contextItemOne.Text = "Process Transfer";
            contextItemOne.Click += ProcessSelectedRecord;
            contextItemTwo.Text = "Save Transfer";
            contextItemTwo.Click += SaveTransfer;
            contextItemThree.Text = "Submit to NICS";
            contextItemThree.Click += ConfirmAndSubmit;
            contextItemFour.Text = "Check Waiting Period";
            contextItemFour.Click += RecalculateDueDates;
            contextItemFive.Text = "Check Transfer Status";
            contextItemFive.Click += CheckTransferStatus;
            contextItemSix.Text = "Clear Transfer Status";
            contextItemSix.Click += CheckMissingTransferId;

            // contextMenuMain: the commands on the answered check selected in the lower grid.
            contextMenuMain.Items.AddRange(new ToolStripItem[] { menuItemOpen, emailMenuItem, menuItemPrint, separatorMain, menuItemClose, separatorSecondary, menuItemAlertOne, menuItemAlertTwo, menuItemAlertThree });
            contextMenuMain.Opening += OnFormClosing;
            contextMenuMain.Closing += OnDropDownClosing;
            menuItemOpen.Text = "Proceed";
            menuItemOpen.Click += OnProceedClicked;
            emailMenuItem.Text = "Record NICS Check";
            emailMenuItem.Click += SaveRecordClick;
            menuItemPrint.Text = "Reset NICS Check";
            menuItemPrint.Click += OnFormLoad2;
            menuItemClose.Text = "Delete Transfer";
            menuItemClose.Click += ConfirmDeleteRecord;
            menuItemAlertOne.Text = "Alert";
            menuItemAlertTwo.Text = "Alert Sent";
            menuItemAlertThree.Text = "Alert Confirmed";

            alertTimer.Interval = 1000;
            alertTimer.Tick += OnRefreshTick;

            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1100, 800);
            Controls.Add(navigationPane);
            Name = "NICSFormVA";
            Text = "NICS Background Check";
            Load += OnFormLoad;
            Shown += ClearGridsOnEvent;
            HelpRequested += ShowHelpWindow;
            ((ISupportInitialize)primaryGrid).EndInit();
            ((ISupportInitialize)secondaryGrid).EndInit();
            ResumeLayout(false);
        }
    }

    public partial class GetNTN
    {
        /// <summary>Asks for the NICS transaction number of the 4473 (the number it holds is shown first).</summary>
        public GetNTN(Models.F4473 record)
            : this(record.NTN)
        {
        }
    }
}

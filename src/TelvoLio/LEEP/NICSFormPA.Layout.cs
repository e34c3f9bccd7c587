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
    /// The Commercial Vendor account's state check window: its designer part (no part of it holds one) with the controls,
    /// menus and events its code uses. The upper grid lists the 4473s' check status, the lower one the firearms of the
    /// selected 4473; the browser shows the state's check form.
    /// </summary>
    public partial class NICSFormPA : OfficeForm
    {
        private void InitializeComponent()
        {
            components = new Container();
            navigationPane = new NavigationPane();
            navigationPanePanel = new NavigationPanePanel();
            navigationButton = new ButtonItem();
            layoutPanel = new TableLayoutPanel();
            refreshPanel = new TimerControl();
            grid = new DataGridViewX();
            firearmsGrid = new DataGridViewX();
            browser = new WebBrowser();
            gridContextMenu = new ContextMenuStrip(components);
            viewMenuItem = new ToolStripMenuItem();
            printMenuItem = new ToolStripMenuItem();
            emailMenuItem = new ToolStripMenuItem();
            exportMenuItem = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            toolStripMenuItem1 = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            toolStripMenuItem2 = new ToolStripMenuItem();
            alertTimer = new Timer(components);
            superTooltip = new SuperTooltip();
            ((ISupportInitialize)grid).BeginInit();
            ((ISupportInitialize)firearmsGrid).BeginInit();
            SuspendLayout();

            navigationPane.Dock = DockStyle.Fill;
            navigationPane.Controls.Add(navigationPanePanel);
            navigationPane.Items.AddRange(new BaseItem[] { navigationButton });
            navigationButton.Text = "NICS";
            navigationButton.Checked = true;
            navigationPanePanel.ParentItem = navigationButton;
            navigationPanePanel.Controls.Add(layoutPanel);

            // layoutPanel: the refresh countdown, the status list, the firearms of the selected 4473, the check form.
            layoutPanel.Dock = DockStyle.Fill;
            layoutPanel.ColumnCount = 1;
            layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            layoutPanel.RowCount = 4;
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            layoutPanel.Controls.Add(refreshPanel, 0, 0);
            layoutPanel.Controls.Add(grid, 0, 1);
            layoutPanel.Controls.Add(firearmsGrid, 0, 2);
            layoutPanel.Controls.Add(browser, 0, 3);
            refreshPanel.Dock = DockStyle.Fill;

            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.ReadOnly = true;
            grid.MultiSelect = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.ContextMenuStrip = gridContextMenu;
            grid.CellFormatting += FormatCellStyle;
            grid.MouseDown += HandleGridRightClick;
            grid.MouseClick += LoadSelectedForm;
            grid.MouseUp += UpdateGridRowIndex;
            grid.CellMouseDoubleClick += OnGridCellClick;

            firearmsGrid.Dock = DockStyle.Fill;
            firearmsGrid.AllowUserToAddRows = false;
            firearmsGrid.AllowUserToDeleteRows = false;
            firearmsGrid.ReadOnly = true;
            firearmsGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            firearmsGrid.MouseClick += HandleGridMouseDown;

            browser.Dock = DockStyle.Fill;
            browser.ScriptErrorsSuppressed = true;
            browser.DocumentCompleted += HandleBrowserDocumentCompleted;

            // gridContextMenu: the commands on the selected 4473.
            gridContextMenu.Items.AddRange(new ToolStripItem[] { viewMenuItem, printMenuItem, emailMenuItem, exportMenuItem, toolStripSeparator1, toolStripMenuItem1, toolStripSeparator2, toolStripMenuItem2 });
            gridContextMenu.Opening += ValidateBeforeClose;
            gridContextMenu.Closing += OnMenuDropDownClosing;
            viewMenuItem.Text = "Process Transfer";
            viewMenuItem.Click += ProcessFirearmTransfer;
            printMenuItem.Text = "Fill Check Form";
            printMenuItem.Click += FillNicsForm;
            emailMenuItem.Text = "Record Check";
            emailMenuItem.Click += OnRecordActionClick;
            exportMenuItem.Text = "Check Form Request";
            exportMenuItem.Click += OnRecordCheckClick;
            toolStripMenuItem1.Text = "Record Correction";
            toolStripMenuItem1.Click += ShowPermitAlert;
            toolStripMenuItem2.Text = "Refresh";
            toolStripMenuItem2.Click += OnGridRefresh;

            alertTimer.Interval = 1000;
            alertTimer.Tick += RefreshGrid;

            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1100, 800);
            Controls.Add(navigationPane);
            Name = "NICSFormPA";
            Text = "NICS Background Check";
            Load += OnFormLoad;
            HelpRequested += ShowHelpForm;
            ((ISupportInitialize)grid).EndInit();
            ((ISupportInitialize)firearmsGrid).EndInit();
            ResumeLayout(false);
        }

        /// <summary>The time with its seconds dropped (rounded down to the whole minute).</summary>
        private static DateTime LocalDateTimeRoundTime(ref DateTime time)
        {
            return new DateTime(time.Year, time.Month, time.Day, time.Hour, time.Minute, 0, time.Kind);
        }

        /// <summary>
        /// Records a correction of the 4473's check (the status and the reason the record is revoked or cancelled for)
        /// unless the correction is the DRS reason itself; true when it was recorded.
        /// </summary>
        private static bool UnderRevokeOrCancelledForSamePurchaserAndReasonNotDRS(DataAccess data, int id, int status, Constants.TransactionReasonType reason, Constants.TransactionReasonType drsReason)
        {
            if (reason == drsReason)
            {
                return false;
            }
            return data.UpdateNICSStatus(id, status, reason.ToString(), DateTime.Now);
        }
    }
}

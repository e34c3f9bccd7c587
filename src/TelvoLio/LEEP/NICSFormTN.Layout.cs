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
    /// The Club/Association account's state check window: its designer part (no part of it holds one) with the
    /// controls, menus and events its code uses. The upper grid lists the check status rows, the lower one the firearms
    /// of the selected 4473; the browser shows the state's check form.
    /// </summary>
    public partial class NICSFormTN : OfficeForm
    {
        private void InitializeComponent()
        {
            components = new Container();
            navigationPane = new NavigationPane();
            navigationPanePanel = new NavigationPanePanel();
            toolbarButton = new ButtonItem();
            layoutPanel = new TableLayoutPanel();
            refreshControl = new TimerControl();
            dataGrid = new DataGridViewX();
            detailGrid = new DataGridViewX();
            webBrowser = new WebBrowser();
            gridContextMenu = new ContextMenuStrip(components);
            viewMenuItem = new ToolStripMenuItem();
            editMenuItem = new ToolStripMenuItem();
            editMenuItem2 = new ToolStripMenuItem();
            menuSeparatorOne = new ToolStripSeparator();
            saveMenuItem = new ToolStripMenuItem();
            closeMenuItem = new ToolStripMenuItem();
            menuSeparatorTwo = new ToolStripSeparator();
            clearMenuItem = new ToolStripMenuItem();
            menuSeparatorThree = new ToolStripSeparator();
            deleteMenuItem = new ToolStripMenuItem();
            alertTimer = new Timer(components);
            superTooltip = new SuperTooltip();
            ((ISupportInitialize)dataGrid).BeginInit();
            ((ISupportInitialize)detailGrid).BeginInit();
            SuspendLayout();

            navigationPane.Dock = DockStyle.Fill;
            navigationPane.Controls.Add(navigationPanePanel);
            navigationPane.Items.AddRange(new BaseItem[] { toolbarButton });
            toolbarButton.Text = "NICS";
            toolbarButton.Checked = true;
            navigationPanePanel.ParentItem = toolbarButton;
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
            layoutPanel.Controls.Add(refreshControl, 0, 0);
            layoutPanel.Controls.Add(dataGrid, 0, 1);
            layoutPanel.Controls.Add(detailGrid, 0, 2);
            layoutPanel.Controls.Add(webBrowser, 0, 3);
            refreshControl.Dock = DockStyle.Fill;

            dataGrid.Dock = DockStyle.Fill;
            dataGrid.AllowUserToAddRows = false;
            dataGrid.AllowUserToDeleteRows = false;
            dataGrid.ReadOnly = true;
            dataGrid.MultiSelect = false;
            dataGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGrid.ContextMenuStrip = gridContextMenu;
            dataGrid.CellFormatting += GridCellFormatting;
            dataGrid.MouseDown += GridMouseDown;
            dataGrid.MouseClick += HandleGridMouseDown;
            dataGrid.MouseUp += HandleGridMouseDown2;
            dataGrid.CellMouseDoubleClick += OnGridCellMouseClick;

            detailGrid.Dock = DockStyle.Fill;
            detailGrid.AllowUserToAddRows = false;
            detailGrid.AllowUserToDeleteRows = false;
            detailGrid.ReadOnly = true;
            detailGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            detailGrid.MouseClick += HandleCellCopy;

            webBrowser.Dock = DockStyle.Fill;
            webBrowser.ScriptErrorsSuppressed = true;

            // gridContextMenu: the commands on the selected check.
            gridContextMenu.Items.AddRange(new ToolStripItem[] { viewMenuItem, editMenuItem, editMenuItem2, menuSeparatorOne, saveMenuItem, closeMenuItem, menuSeparatorTwo, clearMenuItem, menuSeparatorThree, deleteMenuItem });
            gridContextMenu.Opening += OnFormClosing;
            gridContextMenu.Closing += OnMenuDropDownClosing;
            viewMenuItem.Text = "Process Transfer";
            viewMenuItem.Click += OnProcessClick;
            editMenuItem.Text = "Submit Check";
            editMenuItem.Click += HandleSubmitClick;
            editMenuItem2.Text = "Validate Check";
            editMenuItem2.Click += HandleValidateClick;
            saveMenuItem.Text = "Record Check Status";
            saveMenuItem.Click += SaveRecord;
            closeMenuItem.Text = "Record Check Status (Confirm)";
            closeMenuItem.Click += SaveWithConfirmation;
            clearMenuItem.Text = "Record NICS Result";
            clearMenuItem.Click += ShowDesktopAlert;
            deleteMenuItem.Text = "Refresh";
            deleteMenuItem.Click += OnGridRefreshRequested;

            alertTimer.Interval = 1000;
            alertTimer.Tick += OnRefreshTick;

            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1100, 800);
            Controls.Add(navigationPane);
            Name = "NICSFormTN";
            Text = "NICS Background Check";
            Load += OnFormLoad;
            HelpRequested += OnHelpRequested;
            ((ISupportInitialize)dataGrid).EndInit();
            ((ISupportInitialize)detailGrid).EndInit();
            ResumeLayout(false);
        }
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    /// <summary>
    /// The state check window of an account without a type ("None"): its designer part (no part of it holds one) with
    /// the controls, menus and events its code uses, and the members its handlers call. The upper grid lists the open
    /// checks, the lower one the checks answered; the browser shows the state's check form.
    /// </summary>
    public partial class NICSFormUT : OfficeForm
    {
        /// <summary>Switches of the form export: make the form fillable (AcroForm) and print it (their Tag holds 0 or 1).</summary>
        private ToolStripMenuItem tsmiAcroFormName;
        private ToolStripMenuItem tsmiPrintForm;

        private void InitializeComponent()
        {
            components = new Container();
            navigationPane = new NavigationPane();
            navigationPanePanel = new NavigationPanePanel();
            pageButtonItem = new ButtonItem();
            helpButtonItem = new ButtonItem();
            layoutPanel = new TableLayoutPanel();
            refreshControl = new TimerControl();
            dataGrid = new DataGridViewX();
            recordGrid = new DataGridViewX();
            browser = new WebBrowser();
            pageContextMenu = new ContextMenuStrip(components);
            previewItem = new ToolStripMenuItem();
            exportItem = new ToolStripMenuItem();
            exitMenuItem = new ToolStripMenuItem();
            firstMenuSeparator = new ToolStripSeparator();
            deleteItem = new ToolStripMenuItem();
            editItem = new ToolStripMenuItem();
            secondMenuSeparator = new ToolStripSeparator();
            copyMenuItem = new ToolStripMenuItem();
            deleteMenuItem = new ToolStripMenuItem();
            gridMenu = new ContextMenuStrip(components);
            gridPasteMenuItem = new ToolStripMenuItem();
            gridCopyMenuItem = new ToolStripMenuItem();
            gridSelectMenuItem = new ToolStripMenuItem();
            gridSeparator = new ToolStripSeparator();
            gridCloseMenuItem = new ToolStripMenuItem();
            gridSecondSeparator = new ToolStripSeparator();
            gridRefreshMenuItem = new ToolStripMenuItem();
            gridClearMenuItem = new ToolStripMenuItem();
            gridExportMenuItem = new ToolStripMenuItem();
            tsmiAcroFormName = new ToolStripMenuItem { Tag = 0 };
            tsmiPrintForm = new ToolStripMenuItem { Tag = 0 };
            alertTimer = new Timer(components);
            ((ISupportInitialize)dataGrid).BeginInit();
            ((ISupportInitialize)recordGrid).BeginInit();
            SuspendLayout();

            navigationPane.Dock = DockStyle.Fill;
            navigationPane.Controls.Add(navigationPanePanel);
            navigationPane.Items.AddRange(new BaseItem[] { pageButtonItem, helpButtonItem });
            pageButtonItem.Text = "NICS";
            pageButtonItem.Checked = true;
            helpButtonItem.Text = "Help";
            navigationPanePanel.ParentItem = pageButtonItem;
            navigationPanePanel.Controls.Add(layoutPanel);

            // layoutPanel: the refresh countdown, the open checks, the answered checks, the check form.
            layoutPanel.Dock = DockStyle.Fill;
            layoutPanel.ColumnCount = 1;
            layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            layoutPanel.RowCount = 4;
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            layoutPanel.Controls.Add(refreshControl, 0, 0);
            layoutPanel.Controls.Add(dataGrid, 0, 1);
            layoutPanel.Controls.Add(recordGrid, 0, 2);
            layoutPanel.Controls.Add(browser, 0, 3);
            refreshControl.Dock = DockStyle.Fill;

            dataGrid.Dock = DockStyle.Fill;
            dataGrid.AllowUserToAddRows = false;
            dataGrid.AllowUserToDeleteRows = false;
            dataGrid.ReadOnly = true;
            dataGrid.MultiSelect = false;
            dataGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGrid.ContextMenuStrip = pageContextMenu;
            dataGrid.MouseDown += OnGridMouseDown;
            dataGrid.CellFormatting += OnCellFormatting;
            dataGrid.CellMouseDoubleClick += ClearGridsOnCellMouse;

            recordGrid.Dock = DockStyle.Fill;
            recordGrid.AllowUserToAddRows = false;
            recordGrid.AllowUserToDeleteRows = false;
            recordGrid.ReadOnly = true;
            recordGrid.MultiSelect = false;
            recordGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            recordGrid.ContextMenuStrip = gridMenu;
            recordGrid.MouseDown += GridMouseDown;
            recordGrid.CellMouseDoubleClick += ClearGridsOnCellMouse;

            browser.Dock = DockStyle.Fill;
            browser.ScriptErrorsSuppressed = true;
            browser.DocumentCompleted += BrowserDocumentCompleted;

            // pageContextMenu: the commands on the open check selected in the upper grid.
            pageContextMenu.Items.AddRange(new ToolStripItem[] { previewItem, exportItem, exitMenuItem, firstMenuSeparator, deleteItem, editItem, secondMenuSeparator, copyMenuItem, deleteMenuItem });
            pageContextMenu.Opening += OnGridClosing;
            pageContextMenu.Closing += OnMenuDropDownClosing;
            previewItem.Text = "Process Transfer";
            previewItem.Click += OnSaveRequested;
            exportItem.Text = "Record Check";
            exportItem.Click += HandleSaveClick;
            exitMenuItem.Text = "Check Again";
            exitMenuItem.Click += HandleDeleteClick;
            deleteItem.Text = "Proceed";
            deleteItem.Click += OnSaveRecordClick;
            editItem.Text = "Check Waiting Period";
            editItem.Click += OnCheckDatesClick;
            copyMenuItem.Text = "Reprocess Form";
            copyMenuItem.Click += HandleDeleteRequest;
            deleteMenuItem.Text = "Record Check Status";
            deleteMenuItem.Click += HandleSaveRequest;

            // gridMenu: the commands on the answered check selected in the lower grid.
            gridMenu.Items.AddRange(new ToolStripItem[] { gridPasteMenuItem, gridCopyMenuItem, gridSelectMenuItem, gridSeparator, gridCloseMenuItem, gridSecondSeparator, gridRefreshMenuItem });
            gridPasteMenuItem.Text = "Proceed";
            gridPasteMenuItem.Click += HandleProceedClick;
            gridCopyMenuItem.Text = "Record Check Status";
            gridCopyMenuItem.Click += SaveRecordClick;
            gridSelectMenuItem.Text = "Delete Check";
            gridSelectMenuItem.Click += DeleteRecordClick;
            gridCloseMenuItem.Text = "Archive Check";
            gridCloseMenuItem.Click += ArchiveRecordClick;
            gridRefreshMenuItem.Text = "Clear Selection";
            gridRefreshMenuItem.Click += ClearGridsOnEvent;

            alertTimer.Interval = 1000;
            alertTimer.Tick += OnRefreshTick;

            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1100, 800);
            Controls.Add(navigationPane);
            Name = "NICSFormUT";
            Text = "NICS Background Check";
            Load += RefreshStatusLabel;
            Shown += ClearGridsOnEvent;
            HelpRequested += HandleHelpRequested;
            ((ISupportInitialize)dataGrid).EndInit();
            ((ISupportInitialize)recordGrid).EndInit();
            ResumeLayout(false);
        }

        /// <summary>True when the store keeps its 4473s, so the reprocess command works on the stored form (Global.F4473Enabled).</summary>
        private bool IsRecordCheckEnabled()
        {
            return Global.F4473Enabled;
        }

        /// <summary>Makes the signed 4473 form of the record with its firearms (the program's 4473 form has no fillable or print choice of its own).</summary>
        private static void A4473_PDF(CreatePDF pdf, F4473 record, List<TempFirearm_Model> firearms, bool acroForm, bool print)
        {
            pdf.create4473Form(record, firearms, true);
        }
    }
}

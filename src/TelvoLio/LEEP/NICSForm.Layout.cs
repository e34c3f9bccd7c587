using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using TelvoLio.Controls;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    /// <summary>
    /// The default state background-check window (the main window's State Check command for an account type without a
    /// window of its own): its designer part, constructor and the members its handlers call, written from them. The
    /// upper grid lists the 4473s with their check status, the lower one the status rows; the two browsers show the
    /// state's check site (the second one takes the site's pop-ups).
    /// </summary>
    public partial class NICSForm : OfficeForm
    {
        private IContainer components;
        private TableLayoutPanel layoutPanel;
        private NavigationPane navigationPane;
        private TimerControl refreshControl;
        private SplitContainer gridSplit;
        private WebView2 primaryWebView;
        private WebView2 secondaryWebView;
        private WebView2 webView2iFrame;
        private Label divAcecssibilityText;
        private DesktopAlertBox desktopAlert1;
        private Timer dismissTimer;
        private ContextMenuStrip firearmsMenu;
        private ToolStripMenuItem menuViewDetails;
        private ToolStripMenuItem menuEditFirearm;
        private ToolStripMenuItem menuDeleteFirearm;
        private ToolStripMenuItem menuExportCsv;
        private ToolStripMenuItem menuPrintForm;
        private ToolStripMenuItem menuPrintAll;
        private ToolStripMenuItem menuSendAlert;
        private ToolStripMenuItem menuRecordDetermination;
        private ContextMenuStrip statusMenu;
        private ToolStripMenuItem gridMenuItem1;
        private ToolStripMenuItem gridMenuItem2;
        private ToolStripMenuItem gridMenuItem4;
        private ToolStripMenuItem gridMenuItem5;
        private ToolStripMenuItem gridMenuItem6;
        private ToolStripMenuItem gridMenuItem7;
        private ToolStripMenuItem menuSaveStatus;

        /// <summary>The row selected in the upper grid before a reload (reselected after it).</summary>
        private int maxRecordCount;

        /// <summary>The row selected in the lower grid before a reload.</summary>
        private int detailSelectedRow;

        /// <summary>The frames of the check site's page, as the browser creates them.</summary>
        private readonly List<NICSiFrame_Model> iFrames = new List<NICSiFrame_Model>();

        /// <summary>The check site's dialogs read so far.</summary>
        private readonly List<NICSHtml_Model> htmlModels = new List<NICSHtml_Model>();

        private readonly F4473Repository f4473Repo = new F4473Repository();

        public NICSForm()
        {
            dataAccess = new DataAccess();
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            components = new Container();
            layoutPanel = new TableLayoutPanel();
            navigationPane = new NavigationPane();
            refreshControl = new TimerControl();
            gridSplit = new SplitContainer();
            dataGrid = new DataGridViewX();
            detailGrid = new DataGridViewX();
            primaryWebView = new WebView2();
            secondaryWebView = new WebView2();
            webView2iFrame = new WebView2();
            divAcecssibilityText = new Label();
            desktopAlert1 = new DesktopAlertBox();
            dismissTimer = new Timer(components);
            firearmsMenu = new ContextMenuStrip(components);
            menuViewDetails = new ToolStripMenuItem();
            menuEditFirearm = new ToolStripMenuItem();
            menuDeleteFirearm = new ToolStripMenuItem();
            menuExportCsv = new ToolStripMenuItem();
            menuPrintForm = new ToolStripMenuItem();
            menuPrintAll = new ToolStripMenuItem();
            menuSendAlert = new ToolStripMenuItem();
            menuRecordDetermination = new ToolStripMenuItem();
            statusMenu = new ContextMenuStrip(components);
            gridMenuItem1 = new ToolStripMenuItem();
            gridMenuItem2 = new ToolStripMenuItem();
            gridMenuItem4 = new ToolStripMenuItem();
            gridMenuItem5 = new ToolStripMenuItem();
            gridMenuItem6 = new ToolStripMenuItem();
            gridMenuItem7 = new ToolStripMenuItem();
            menuSaveStatus = new ToolStripMenuItem();
            ((ISupportInitialize)dataGrid).BeginInit();
            ((ISupportInitialize)detailGrid).BeginInit();
            SuspendLayout();

            // layoutPanel: the navigation pane, the two grids, the check site and its pop-up browser.
            layoutPanel.Dock = DockStyle.Fill;
            layoutPanel.ColumnCount = 1;
            layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            layoutPanel.RowCount = 4;
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 0F));
            layoutPanel.Controls.Add(navigationPane, 0, 0);
            layoutPanel.Controls.Add(gridSplit, 0, 1);
            layoutPanel.Controls.Add(primaryWebView, 0, 2);
            layoutPanel.Controls.Add(secondaryWebView, 0, 3);

            navigationPane.Dock = DockStyle.Fill;
            navigationPane.CanCollapse = true;
            navigationPane.TitlePanel.Text = "NICS";
            navigationPane.Controls.Add(refreshControl);
            navigationPane.Controls.Add(divAcecssibilityText);
            navigationPane.ExpandedChanged += OnNavigationPaneExpandedChanged;
            refreshControl.Dock = DockStyle.Top;
            divAcecssibilityText.Dock = DockStyle.Top;
            divAcecssibilityText.Visible = false;

            gridSplit.Dock = DockStyle.Fill;
            gridSplit.Orientation = Orientation.Horizontal;
            gridSplit.Panel1.Controls.Add(dataGrid);
            gridSplit.Panel2.Controls.Add(detailGrid);

            // dataGrid: the 4473s and their check status.
            dataGrid.Dock = DockStyle.Fill;
            dataGrid.AllowUserToAddRows = false;
            dataGrid.AllowUserToDeleteRows = false;
            dataGrid.ReadOnly = true;
            dataGrid.MultiSelect = false;
            dataGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGrid.ContextMenuStrip = firearmsMenu;
            dataGrid.CellFormatting += OnFirearmsCellFormatting;
            dataGrid.MouseDown += OnFirearmsGridMouseDown;
            dataGrid.MouseClick += dataGrid_MouseClick;
            dataGrid.CellMouseClick += ClearGridSelections;

            // detailGrid: the check status rows.
            detailGrid.Dock = DockStyle.Fill;
            detailGrid.AllowUserToAddRows = false;
            detailGrid.AllowUserToDeleteRows = false;
            detailGrid.ReadOnly = true;
            detailGrid.MultiSelect = false;
            detailGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            detailGrid.ContextMenuStrip = statusMenu;
            detailGrid.MouseDown += OnStatusGridMouseDown;
            detailGrid.DoubleClick += SubmitNicsCheck;

            primaryWebView.Dock = DockStyle.Fill;
            primaryWebView.CoreWebView2InitializationCompleted += OnWebViewInitialized;
            primaryWebView.WebMessageReceived += OnWebMessageReceived;
            primaryWebView.NavigationCompleted += NICSWebView_NavigationCompleted;
            secondaryWebView.Dock = DockStyle.Fill;
            secondaryWebView.NavigationCompleted += web_NICS_ImportHtmlMessage_NavigationCompleted;
            webView2iFrame.Visible = false;

            // dismissTimer: the refresh countdown (paused while a grid menu is open).
            dismissTimer.Interval = 1000;
            dismissTimer.Tick += RefreshGrids;

            // firearmsMenu: commands on the 4473 selected in the upper grid.
            firearmsMenu.Items.AddRange(new ToolStripItem[] { menuViewDetails, menuEditFirearm, menuRecordDetermination, menuDeleteFirearm, menuExportCsv, menuPrintForm, menuPrintAll, menuSendAlert });
            menuViewDetails.Text = "Review Check";
            menuViewDetails.Click += HandleTransferReview;
            menuEditFirearm.Text = "Record Check Status";
            menuEditFirearm.Click += SaveRecordClick;
            menuRecordDetermination.Text = "Record NICS Determination";
            menuRecordDetermination.Click += OnSaveClick;
            menuDeleteFirearm.Text = "Delete NICS Record";
            menuDeleteFirearm.Click += DeleteRecord;
            menuExportCsv.Text = "Recalculate Transfer Date";
            menuExportCsv.Click += OnRecalculateClick;
            menuPrintForm.Text = "Run NICS Check";
            menuPrintForm.Click += RunNicsCheck;
            menuPrintAll.Text = "Clear Transaction Status";
            menuPrintAll.Click += SaveRecord;
            menuSendAlert.Text = "Submit Transfer";
            menuSendAlert.Click += HandleTransferSubmit;

            // statusMenu: commands on the status row selected in the lower grid.
            statusMenu.Items.AddRange(new ToolStripItem[] { gridMenuItem1, gridMenuItem2, gridMenuItem4, menuSaveStatus, gridMenuItem5, gridMenuItem7, gridMenuItem6 });
            statusMenu.Opening += ValidateGridBeforeClose;
            statusMenu.Closing += StopDismissTimerOnDropDownClose;
            gridMenuItem1.Text = "Start Background Check";
            gridMenuItem1.Click += SubmitNicsCheck;
            gridMenuItem2.Text = "Record NICS Result";
            gridMenuItem2.Click += HandleSubmitClick;
            gridMenuItem4.Text = "Proceed";
            gridMenuItem4.Click += ProceedRecordClick;
            menuSaveStatus.Text = "Review Deferred Check";
            menuSaveStatus.Click += ReviewDateCheck;
            gridMenuItem5.Text = "Immediately Transferable";
            gridMenuItem5.Click += ApplyNicsChange;
            gridMenuItem7.Text = "Ignore Automation";
            gridMenuItem7.Click += VerifyNicsRecord;
            gridMenuItem6.Text = "Clear Automation Result";
            gridMenuItem6.Click += ClearNicsStatus;

            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1100, 800);
            Controls.Add(layoutPanel);
            Name = "NICSForm";
            Text = "NICS Background Check";
            Load += OnFormLoad;
            FormClosing += OnFormClosing;
            ((ISupportInitialize)dataGrid).EndInit();
            ((ISupportInitialize)detailGrid).EndInit();
            ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private async void OnFormLoad(object sender, EventArgs e)
        {
            RefreshStatusGrids();
            refreshControl.Start();
            dismissTimer.Start();
            await primaryWebView.EnsureCoreWebView2Async();
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            dismissTimer.Stop();
        }

        /// <summary>Reloads both grids: the 4473s with their check status, and the status rows.</summary>
        private void RefreshStatusGrids()
        {
            dataGrid.DataSource = dataAccess.GetNICSRequests();
            detailGrid.DataSource = dataAccess.GetNICSResponses();
        }

        /// <summary>True when the store records a proceed date with each check (Global.UseProceedDate).</summary>
        private bool UseProceedDate()
        {
            return Global.UseProceedDate;
        }

        /// <summary>True when the loaded 4473's check was denied.</summary>
        private bool IsDeniedTransferred()
        {
            return currentForm.IsNICSDenied;
        }

        /// <summary>The date the given number of business days after start (weekends and the schedule's closed days skipped).</summary>
        private DateTime OffsetDate(DateTime start, int businessDays)
        {
            DataTable schedule = BuildScheduleTable();
            DateTime date = start;
            for (int day = businessDays; day >= 1; day--)
            {
                date = date.AddDays(1.0);
                if (date.DayOfWeek == DayOfWeek.Saturday)
                    date = date.AddDays(2.0);
                if (date.DayOfWeek == DayOfWeek.Sunday)
                    date = date.AddDays(1.0);
                if (schedule.Select(string.Format("{0} = '{1}'", Strings.Schedule.Date, date.ToShortDateString())).Length != 0)
                {
                    date = date.AddDays(1.0);
                    if (date.DayOfWeek == DayOfWeek.Saturday)
                        date = date.AddDays(2.0);
                    if (date.DayOfWeek == DayOfWeek.Sunday)
                        date = date.AddDays(1.0);
                }
            }
            return date;
        }

        /// <summary>The date a delayed check may be queried again: the business days after the initial check.</summary>
        private DateTime F4473DelayDateGet(DateTime initialCheck, int businessDays)
        {
            return OffsetDate(initialCheck, businessDays);
        }

        /// <summary>A part of a time text with its separators removed (e.g. "09:30", ":", 2, 2 gives "30").</summary>
        private static string ConvertRT(string time, string separator, int start, int length)
        {
            string digits = (time ?? string.Empty).Replace(separator, string.Empty);
            if (start >= digits.Length)
            {
                return string.Empty;
            }
            return digits.Substring(start, Math.Min(length, digits.Length - start));
        }

        /// <summary>Logs one step of filling the check site (the value and whether it could be entered).</summary>
        private Task AddWorkFlowStep(string value, string entered)
        {
            Debug.WriteLine("NICS workflow: " + value + " = " + entered);
            return Task.FromResult(0);
        }

        /// <summary>
        /// Enters a value on the check site's page: a radio button is picked by its value, a check box is clicked, any
        /// other element (found by id) gets the value, and the page is told of the change.
        /// </summary>
        private async void ExecuteScriptAsync(string elementId, elementType type, string value)
        {
            string script;
            switch (type)
            {
                case elementType.radioButton:
                    script = "var obj = document.querySelector('input[type=radio][value=' + " + JsonConvert.SerializeObject(elementId) + " + ']'); if (obj && !obj.checked) obj.click();";
                    break;
                case elementType.checkBox:
                    script = "var obj = document.getElementById(" + JsonConvert.SerializeObject(elementId) + "); if (obj) obj.click();";
                    break;
                default:
                    script = "var obj = document.getElementById(" + JsonConvert.SerializeObject(elementId) + "); if (obj) { obj.value = " + JsonConvert.SerializeObject(value ?? string.Empty) + "; obj.dispatchEvent(new Event('change', {bubbles: true})); }";
                    break;
            }
            try
            {
                await primaryWebView.CoreWebView2.ExecuteScriptAsync(script);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }
        }

        /// <summary>Enters a value on an element of one of the page's frames (the frame found by its name).</summary>
        private async void AppendFieldAsync(string frameName, string elementId, elementType type, string value)
        {
            string element = "document.getElementsByName(" + JsonConvert.SerializeObject(frameName) + ")[0].contentWindow.document.getElementById(" + JsonConvert.SerializeObject(elementId) + ")";
            string script = type == elementType.checkBox || type == elementType.radioButton || type == elementType.buttonClick
                ? "var obj = " + element + "; if (obj) obj.click();"
                : "var obj = " + element + "; if (obj) { obj.value = " + JsonConvert.SerializeObject(value ?? string.Empty) + "; obj.dispatchEvent(new Event('change', {bubbles: true})); }";
            try
            {
                await primaryWebView.CoreWebView2.ExecuteScriptAsync(script);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }
        }

        /// <summary>Enters the dealer's contact data (e-mail, phone) of the loaded 4473 in the frame.</summary>
        private void AppendFormFields(string frameName)
        {
            AppendFieldAsync(frameName, "EmailAddress", elementType.textBox, currentForm.FFLEmail);
            AppendFieldAsync(frameName, "PhoneNumber", elementType.textBox, currentForm.FFLPhone);
        }

        /// <summary>Raises an alert naming the data the loaded 4473 lacks for the frame's questions.</summary>
        private void ShowFormAlerts(string frameName)
        {
            List<string> missing = new List<string>();
            if (string.IsNullOrEmpty(currentForm.TransfereeLastName)) missing.Add("last name");
            if (string.IsNullOrEmpty(currentForm.TransfereeAddress)) missing.Add("address");
            if (string.IsNullOrEmpty(currentForm.TransfereeCity)) missing.Add("city");
            if (string.IsNullOrEmpty(currentForm.TransfereeState)) missing.Add("state");
            if (string.IsNullOrEmpty(currentForm.TransfereeZip)) missing.Add("ZIP code");
            if (missing.Count == 0)
            {
                return;
            }
            alertCount += 1;
            new Alert(frameName + ": the 4473 has no " + string.Join(", ", missing) + ".", alertCount, 5, 0, eDesktopAlertColor.Orange, eAlertPosition.BottomRight).Show();
        }

        /// <summary>Stores the check site's answer (the first dialog's result) on the loaded 4473 and reloads the grids.</summary>
        private void ProcessNicsResponse()
        {
            if (currentForm != null && htmlModels.Count > 0)
            {
                currentForm.NICSResponseType = htmlModels[0].Result;
                dataAccess.UpdateF4473(currentForm);
            }
            RefreshStatusGrids();
        }

        /// <summary>The name of the first frame shown; empty when none is.</summary>
        private string FindFrameSource()
        {
            NICSiFrame_Model frame = iFrames.FirstOrDefault(f => f.Visible);
            return frame == null ? string.Empty : frame.ID;
        }
    }
}

/*
 * Builds the form's controls, grid columns and background loader and wires their events, taking
 * most sizes, positions and texts from IntConstants and StringResources lookups.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TelvoLio.Core;
using System.Collections.Generic;
using Singletons;

namespace TelvoLio.QBDispose
{
    public partial class QBAcceptPayments : OfficeForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QBAcceptPayments));
            this.mainLayout = new System.Windows.Forms.TableLayoutPanel();
            this.entryPanel = new DevComponents.DotNetBar.PanelEx();
            this.checkNumberBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.checkNumberLabel = new DevComponents.DotNetBar.LabelX();
            this.dateInput = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.entryTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.dateLabel = new DevComponents.DotNetBar.LabelX();
            this.entryLabel = new DevComponents.DotNetBar.LabelX();
            this.bottomLayout = new System.Windows.Forms.TableLayoutPanel();
            this.okButton = new DevComponents.DotNetBar.ButtonX();
            this.statusPanel = new System.Windows.Forms.Panel();
            this.statusLabel = new DevComponents.DotNetBar.LabelX();
            this.progressSpinner = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.notesBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.notesLabel = new DevComponents.DotNetBar.LabelX();
            this.extraButton = new DevComponents.DotNetBar.ButtonX();
            this.paymentGrid = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.comboColumn = new DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn();
            this.amountColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.keyColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteRowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.totalsLayout = new System.Windows.Forms.TableLayoutPanel();
            this.totalsValueLabel = new DevComponents.DotNetBar.LabelX();
            this.totalsCaption1 = new DevComponents.DotNetBar.LabelX();
            this.labelBalance = new DevComponents.DotNetBar.LabelX();
            this.labelCurrentPayments = new DevComponents.DotNetBar.LabelX();
            this.labelAmountDue = new DevComponents.DotNetBar.LabelX();
            this.totalsCaption2 = new DevComponents.DotNetBar.LabelX();
            this.totalsCaption3 = new DevComponents.DotNetBar.LabelX();
            this.totalsCaption4 = new DevComponents.DotNetBar.LabelX();
            this.amountBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.loadWorker = new System.ComponentModel.BackgroundWorker();
            this.mainLayout.SuspendLayout();
            this.entryPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateInput)).BeginInit();
            this.bottomLayout.SuspendLayout();
            this.statusPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paymentGrid)).BeginInit();
            this.gridContextMenu.SuspendLayout();
            this.totalsLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainLayout
            // 
            this.mainLayout.ColumnCount = IntConstants.GetIndex(19404);
            this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)IntConstants.GetIndex(19408), IntConstants.GetSingle(19412)));
            this.mainLayout.Controls.Add(this.entryPanel, IntConstants.GetIndex(19416), IntConstants.GetIndex(19420));
            this.mainLayout.Controls.Add(this.bottomLayout, IntConstants.GetIndex(19424), IntConstants.GetIndex(19428));
            this.mainLayout.Controls.Add(this.paymentGrid, IntConstants.GetIndex(19432), IntConstants.GetIndex(19436));
            this.mainLayout.Controls.Add(this.totalsLayout, IntConstants.GetIndex(19440), IntConstants.GetIndex(19444));
            this.mainLayout.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetIndex(19448);
            this.mainLayout.Location = new System.Drawing.Point(IntConstants.GetIndex(19452), IntConstants.GetIndex(19456));
            this.mainLayout.Name = StringResources.GetString(49947);
            this.mainLayout.RowCount = IntConstants.GetIndex(19460);
            this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)IntConstants.GetIndex(19464), IntConstants.GetSingle(19468)));
            this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)IntConstants.GetIndex(19472), IntConstants.GetSingle(19476)));
            this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)IntConstants.GetIndex(19480), IntConstants.GetSingle(19484)));
            this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)IntConstants.GetIndex(19488), IntConstants.GetSingle(19492)));
            this.mainLayout.Size = new System.Drawing.Size(IntConstants.GetIndex(19496), IntConstants.GetIndex(19500));
            this.mainLayout.TabIndex = IntConstants.GetIndex(19504);
            this.mainLayout.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            // 
            // entryPanel
            // 
            this.entryPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.entryPanel.ColorSchemeStyle = (DevComponents.DotNetBar.eDotNetBarStyle)IntConstants.GetIndex(19508);
            this.entryPanel.Controls.Add(this.checkNumberBox);
            this.entryPanel.Controls.Add(this.checkNumberLabel);
            this.entryPanel.Controls.Add(this.dateInput);
            this.entryPanel.Controls.Add(this.entryTextBox);
            this.entryPanel.Controls.Add(this.dateLabel);
            this.entryPanel.Controls.Add(this.entryLabel);
            this.entryPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.entryPanel.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetIndex(19512);
            this.entryPanel.Location = new System.Drawing.Point(IntConstants.GetIndex(19516), IntConstants.GetIndex(19520));
            this.entryPanel.Margin = new System.Windows.Forms.Padding(IntConstants.GetIndex(19524), IntConstants.GetIndex(19528), IntConstants.GetIndex(19532), IntConstants.GetIndex(19536));
            this.entryPanel.Name = StringResources.GetString(55123);
            this.entryPanel.Size = new System.Drawing.Size(IntConstants.GetIndex(19540), IntConstants.GetIndex(19544));
            this.entryPanel.Style.Alignment = (System.Drawing.StringAlignment)IntConstants.GetIndex(19548);
            this.entryPanel.Style.BackColor1.Color = System.Drawing.SystemColors.ControlLightLight;
            this.entryPanel.Style.BackColor2.Color = System.Drawing.Color.White;
            this.entryPanel.Style.Border = (DevComponents.DotNetBar.eBorderType)IntConstants.GetIndex(19552);
            this.entryPanel.Style.BorderColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)IntConstants.GetIndex(19556);
            this.entryPanel.Style.ForeColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)IntConstants.GetIndex(19560);
            this.entryPanel.Style.GradientAngle = IntConstants.GetIndex(19564);
            this.entryPanel.TabIndex = IntConstants.GetIndex(19568);
            // 
            // checkNumberBox
            // 
            // 
            // 
            // 
            this.checkNumberBox.Border.Class = StringResources.GetString(18649);
            this.checkNumberBox.Border.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetIndex(19572);
            this.checkNumberBox.Location = new System.Drawing.Point(IntConstants.GetIndex(19576), IntConstants.GetIndex(19580));
            this.checkNumberBox.Name = StringResources.GetString(55154);
            this.checkNumberBox.PreventEnterBeep = IntConstants.GetIndex(19584) != 0;
            this.checkNumberBox.Size = new System.Drawing.Size(IntConstants.GetIndex(19588), IntConstants.GetIndex(19592));
            this.checkNumberBox.TabIndex = IntConstants.GetIndex(19596);
            // 
            // checkNumberLabel
            // 
            this.checkNumberLabel.AutoSize = IntConstants.GetIndex(19600) != 0;
            // 
            // 
            // 
            this.checkNumberLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetIndex(19604);
            this.checkNumberLabel.ForeColor = System.Drawing.Color.Black;
            this.checkNumberLabel.Location = new System.Drawing.Point(IntConstants.GetIndex(19608), IntConstants.GetIndex(19612));
            this.checkNumberLabel.Name = StringResources.GetString(17936);
            this.checkNumberLabel.Size = new System.Drawing.Size(IntConstants.GetIndex(19616), IntConstants.GetIndex(19620));
            this.checkNumberLabel.TabIndex = IntConstants.GetIndex(19624);
            this.checkNumberLabel.Text = StringResources.GetString(55187);
            // 
            // dateInput
            // 
            // 
            // 
            // 
            this.dateInput.BackgroundStyle.Class = StringResources.GetString(50602);
            this.dateInput.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetIndex(19628);
            this.dateInput.ButtonDropDown.Shortcut = (DevComponents.DotNetBar.eShortcut)IntConstants.GetIndex(19632);
            this.dateInput.ButtonDropDown.Visible = IntConstants.GetIndex(19636) != 0;
            this.dateInput.IsPopupCalendarOpen = IntConstants.GetIndex(19640) != 0;
            this.dateInput.Location = new System.Drawing.Point(IntConstants.GetIndex(19644), IntConstants.GetIndex(19648));
            // 
            // 
            // 
            this.dateInput.MonthCalendar.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetIndex(19652);
            this.dateInput.MonthCalendar.CalendarDimensions = new System.Drawing.Size(IntConstants.GetIndex(19656), IntConstants.GetIndex(19660));
            this.dateInput.MonthCalendar.ClearButtonVisible = IntConstants.GetIndex(19664) != 0;
            // 
            // 
            // 
            this.dateInput.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = (DevComponents.DotNetBar.eColorSchemePart)IntConstants.GetIndex(19668);
            this.dateInput.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = IntConstants.GetIndex(19672);
            this.dateInput.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)IntConstants.GetIndex(19676);
            this.dateInput.MonthCalendar.CommandsBackgroundStyle.BorderTop = (DevComponents.DotNetBar.eStyleBorderType)IntConstants.GetIndex(19680);
            this.dateInput.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)IntConstants.GetIndex(19684);
            this.dateInput.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = IntConstants.GetIndex(19688);
            this.dateInput.MonthCalendar.CommandsBackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetIndex(19692);
            this.dateInput.MonthCalendar.DisplayMonth = new System.DateTime(IntConstants.GetIndex(19696), IntConstants.GetIndex(19700), IntConstants.GetIndex(19704), IntConstants.GetIndex(19708), IntConstants.GetIndex(19712), IntConstants.GetIndex(19716), IntConstants.GetIndex(19720));
            // 
            // 
            // 
            this.dateInput.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = (DevComponents.DotNetBar.eColorSchemePart)IntConstants.GetIndex(19724);
            this.dateInput.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = IntConstants.GetIndex(19728);
            this.dateInput.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)IntConstants.GetIndex(19732);
            this.dateInput.MonthCalendar.NavigationBackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetIndex(19736);
            this.dateInput.MonthCalendar.TodayButtonVisible = IntConstants.GetIndex(19740) != 0;
            this.dateInput.Name = StringResources.GetString(55210);
            this.dateInput.Size = new System.Drawing.Size(IntConstants.GetIndex(19744), IntConstants.GetIndex(19748));
            this.dateInput.Style = (DevComponents.DotNetBar.eDotNetBarStyle)IntConstants.GetIndex(19752);
            this.dateInput.TabIndex = IntConstants.GetIndex(19756);
            // 
            // entryTextBox
            // 
            // 
            // 
            // 
            this.entryTextBox.Border.Class = StringResources.GetString(18649);
            this.entryTextBox.Border.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetIndex(19760);
            this.entryTextBox.Enabled = IntConstants.GetIndex(19764) != 0;
            this.entryTextBox.Location = new System.Drawing.Point(IntConstants.GetIndex(19768), IntConstants.GetIndex(19772));
            this.entryTextBox.Name = StringResources.GetString(55251);
            this.entryTextBox.PreventEnterBeep = IntConstants.GetIndex(19776) != 0;
            this.entryTextBox.Size = new System.Drawing.Size(IntConstants.GetIndex(19780), IntConstants.GetIndex(19784));
            this.entryTextBox.TabIndex = IntConstants.GetIndex(19788);
            // 
            // dateLabel
            // 
            this.dateLabel.AutoSize = IntConstants.GetIndex(19792) != 0;
            // 
            // 
            // 
            this.dateLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetIndex(19796);
            this.dateLabel.ForeColor = System.Drawing.Color.Black;
            this.dateLabel.Location = new System.Drawing.Point(IntConstants.GetIndex(19800), IntConstants.GetIndex(19804));
            this.dateLabel.Name = StringResources.GetString(55282);
            this.dateLabel.Size = new System.Drawing.Size(IntConstants.GetIndex(19808), IntConstants.GetIndex(19812));
            this.dateLabel.TabIndex = IntConstants.GetIndex(19816);
            this.dateLabel.Text = StringResources.GetString(54437);
            // 
            // entryLabel
            // 
            this.entryLabel.AutoSize = IntConstants.GetIndex(19820) != 0;
            // 
            // 
            // 
            this.entryLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetIndex(19824);
            this.entryLabel.ForeColor = System.Drawing.Color.Black;
            this.entryLabel.Location = new System.Drawing.Point(IntConstants.GetIndex(19828), IntConstants.GetIndex(19832));
            this.entryLabel.Name = StringResources.GetString(31277);
            this.entryLabel.Size = new System.Drawing.Size(IntConstants.GetIndex(19836), IntConstants.GetIndex(19840));
            this.entryLabel.TabIndex = IntConstants.GetIndex(19844);
            this.entryLabel.Text = StringResources.GetString(55299);
            // 
            // bottomLayout
            // 
            this.bottomLayout.ColumnCount = IntConstants.GetIndex(19848);
            this.bottomLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)IntConstants.GetIndex(19852), IntConstants.GetSingle(19856)));
            this.bottomLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)IntConstants.GetIndex(19860), IntConstants.GetSingle(19864)));
            this.bottomLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)IntConstants.GetIndex(19868), IntConstants.GetSingle(19872)));
            this.bottomLayout.Controls.Add(this.okButton, IntConstants.GetIndex(19876), IntConstants.GetIndex(19880));
            this.bottomLayout.Controls.Add(this.statusPanel, IntConstants.GetIndex(19884), IntConstants.GetIndex(19888));
            this.bottomLayout.Controls.Add(this.extraButton, IntConstants.GetIndex(19892), IntConstants.GetIndex(19896));
            this.bottomLayout.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetIndex(19900);
            this.bottomLayout.Location = new System.Drawing.Point(IntConstants.GetIndex(19904), IntConstants.GetIndex(19908));
            this.bottomLayout.Margin = new System.Windows.Forms.Padding(IntConstants.GetIndex(19912));
            this.bottomLayout.Name = StringResources.GetString(55326);
            this.bottomLayout.RowCount = IntConstants.GetIndex(19916);
            this.bottomLayout.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)IntConstants.GetIndex(19920), IntConstants.GetSingle(19924)));
            this.bottomLayout.Size = new System.Drawing.Size(IntConstants.GetIndex(19928), IntConstants.GetIndex(19932));
            this.bottomLayout.TabIndex = IntConstants.GetIndex(19936);
            // 
            // okButton
            // 
            this.okButton.AccessibleRole = (System.Windows.Forms.AccessibleRole)IntConstants.GetIndex(19940);
            this.okButton.ColorTable = (DevComponents.DotNetBar.eButtonColor)IntConstants.GetIndex(19944);
            this.okButton.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetIndex(19948);
            this.okButton.Location = new System.Drawing.Point(IntConstants.GetIndex(19952), IntConstants.GetIndex(19956));
            this.okButton.Name = StringResources.GetString(55371);
            this.okButton.Size = new System.Drawing.Size(IntConstants.GetIndex(19960), IntConstants.GetIndex(19964));
            this.okButton.Style = (DevComponents.DotNetBar.eDotNetBarStyle)IntConstants.GetIndex(19968);
            this.okButton.TabIndex = IntConstants.GetIndex(19972);
            this.okButton.Text = StringResources.GetString(55398);
            this.okButton.Click += new System.EventHandler(this.OnOkClick);
            // 
            // statusPanel
            // 
            this.statusPanel.Controls.Add(this.statusLabel);
            this.statusPanel.Controls.Add(this.progressSpinner);
            this.statusPanel.Controls.Add(this.notesBox);
            this.statusPanel.Controls.Add(this.notesLabel);
            this.statusPanel.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetIndex(19976);
            this.statusPanel.Location = new System.Drawing.Point(IntConstants.GetIndex(19980), IntConstants.GetIndex(19984));
            this.statusPanel.Margin = new System.Windows.Forms.Padding(IntConstants.GetIndex(19988));
            this.statusPanel.Name = StringResources.GetString(55465);
            this.statusPanel.Size = new System.Drawing.Size(IntConstants.GetIndex(19992), IntConstants.GetIndex(19996));
            this.statusPanel.TabIndex = IntConstants.GetIndex(20000);
            // 
            // statusLabel
            // 
            // 
            // 
            // 
            this.statusLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetIndex(20004);
            this.statusLabel.Location = new System.Drawing.Point(IntConstants.GetIndex(20008), IntConstants.GetIndex(20012));
            this.statusLabel.Name = StringResources.GetString(55484);
            this.statusLabel.Size = new System.Drawing.Size(IntConstants.GetIndex(20016), IntConstants.GetIndex(20020));
            this.statusLabel.TabIndex = IntConstants.GetIndex(20024);
            this.statusLabel.TextAlignment = (System.Drawing.StringAlignment)IntConstants.GetIndex(20028);
            this.statusLabel.Visible = IntConstants.GetIndex(20032) != 0;
            // 
            // progressSpinner
            // 
            // 
            // 
            // 
            this.progressSpinner.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetIndex(20036);
            this.progressSpinner.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetIndex(20040);
            this.progressSpinner.Location = new System.Drawing.Point(IntConstants.GetIndex(20044), IntConstants.GetIndex(20048));
            this.progressSpinner.Name = StringResources.GetString(55515);
            this.progressSpinner.ProgressColor = System.Drawing.Color.White;
            this.progressSpinner.Size = new System.Drawing.Size(IntConstants.GetIndex(20052), IntConstants.GetIndex(20056));
            this.progressSpinner.SpokeBorderDark = System.Drawing.Color.DimGray;
            this.progressSpinner.Style = (DevComponents.DotNetBar.eDotNetBarStyle)IntConstants.GetIndex(20060);
            this.progressSpinner.TabIndex = IntConstants.GetIndex(20064);
            this.progressSpinner.TabStop = IntConstants.GetIndex(20068) != 0;
            this.progressSpinner.Visible = IntConstants.GetIndex(20072) != 0;
            // 
            // notesBox
            // 
            // 
            // 
            // 
            this.notesBox.Border.Class = StringResources.GetString(18649);
            this.notesBox.Border.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetIndex(20076);
            this.notesBox.Location = new System.Drawing.Point(IntConstants.GetIndex(20080), IntConstants.GetIndex(20084));
            this.notesBox.Name = StringResources.GetString(55556);
            this.notesBox.PreventEnterBeep = IntConstants.GetIndex(20088) != 0;
            this.notesBox.Size = new System.Drawing.Size(IntConstants.GetIndex(20092), IntConstants.GetIndex(20096));
            this.notesBox.TabIndex = IntConstants.GetIndex(20100);
            // 
            // notesLabel
            // 
            this.notesLabel.AutoSize = IntConstants.GetIndex(20104) != 0;
            // 
            // 
            // 
            this.notesLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetIndex(20108);
            this.notesLabel.Location = new System.Drawing.Point(IntConstants.GetIndex(20112), IntConstants.GetIndex(20116));
            this.notesLabel.Name = StringResources.GetString(55581);
            this.notesLabel.Size = new System.Drawing.Size(IntConstants.GetIndex(20120), IntConstants.GetIndex(20124));
            this.notesLabel.TabIndex = IntConstants.GetIndex(20128);
            this.notesLabel.Text = StringResources.GetString(54511);
            // 
            // extraButton
            // 
            this.extraButton.AccessibleRole = (System.Windows.Forms.AccessibleRole)IntConstants.GetIndex(20132);
            this.extraButton.ColorTable = (DevComponents.DotNetBar.eButtonColor)IntConstants.GetIndex(20136);
            this.extraButton.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetIndex(20140);
            this.extraButton.Location = new System.Drawing.Point(IntConstants.GetIndex(20144), IntConstants.GetIndex(20148));
            this.extraButton.Name = StringResources.GetString(18835);
            this.extraButton.Size = new System.Drawing.Size(IntConstants.GetIndex(20152), IntConstants.GetIndex(20156));
            this.extraButton.Style = (DevComponents.DotNetBar.eDotNetBarStyle)IntConstants.GetIndex(20160);
            this.extraButton.TabIndex = IntConstants.GetIndex(20164);
            this.extraButton.Text = StringResources.GetString(55598);
            this.extraButton.Click += new System.EventHandler(this.OnFormLoaded);
            // 
            // paymentGrid
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(IntConstants.GetIndex(20168), IntConstants.GetIndex(20172), IntConstants.GetIndex(20176));
            this.paymentGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.paymentGrid.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)IntConstants.GetIndex(20180);
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font(StringResources.GetString(18912), IntConstants.GetSingle(20184), (System.Drawing.FontStyle)IntConstants.GetIndex(20188), (System.Drawing.GraphicsUnit)IntConstants.GetIndex(20192), (byte)IntConstants.GetIndex(20196));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = (System.Windows.Forms.DataGridViewTriState)IntConstants.GetIndex(20200);
            this.paymentGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.paymentGrid.ColumnHeadersHeightSizeMode = (System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode)IntConstants.GetIndex(20204);
            this.paymentGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.comboColumn,
            this.amountColumn,
            this.keyColumn});
            this.paymentGrid.ContextMenuStrip = this.gridContextMenu;
            dataGridViewCellStyle3.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)IntConstants.GetIndex(20224);
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font(StringResources.GetString(18912), IntConstants.GetSingle(20228), (System.Drawing.FontStyle)IntConstants.GetIndex(20232), (System.Drawing.GraphicsUnit)IntConstants.GetIndex(20236), (byte)IntConstants.GetIndex(20240));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = (System.Windows.Forms.DataGridViewTriState)IntConstants.GetIndex(20244);
            this.paymentGrid.DefaultCellStyle = dataGridViewCellStyle3;
            this.paymentGrid.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetIndex(20248);
            this.paymentGrid.EditMode = (System.Windows.Forms.DataGridViewEditMode)IntConstants.GetIndex(20252);
            this.paymentGrid.GridColor = System.Drawing.Color.FromArgb(IntConstants.GetIndex(20256), IntConstants.GetIndex(20260), IntConstants.GetIndex(20264));
            this.paymentGrid.HighlightSelectedColumnHeaders = IntConstants.GetIndex(20268) != 0;
            this.paymentGrid.Location = new System.Drawing.Point(IntConstants.GetIndex(20272), IntConstants.GetIndex(20276));
            this.paymentGrid.Margin = new System.Windows.Forms.Padding(IntConstants.GetIndex(20280), IntConstants.GetIndex(20284), IntConstants.GetIndex(20288), IntConstants.GetIndex(20292));
            this.paymentGrid.MultiSelect = IntConstants.GetIndex(20296) != 0;
            this.paymentGrid.Name = StringResources.GetString(55625);
            dataGridViewCellStyle4.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)IntConstants.GetIndex(20300);
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font(StringResources.GetString(18912), IntConstants.GetSingle(20304), (System.Drawing.FontStyle)IntConstants.GetIndex(20308), (System.Drawing.GraphicsUnit)IntConstants.GetIndex(20312), (byte)IntConstants.GetIndex(20316));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = (System.Windows.Forms.DataGridViewTriState)IntConstants.GetIndex(20320);
            this.paymentGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.paymentGrid.RowHeadersVisible = IntConstants.GetIndex(20324) != 0;
            this.paymentGrid.SelectionMode = (System.Windows.Forms.DataGridViewSelectionMode)IntConstants.GetIndex(20328);
            this.paymentGrid.Size = new System.Drawing.Size(IntConstants.GetIndex(20332), IntConstants.GetIndex(20336));
            this.paymentGrid.TabIndex = IntConstants.GetIndex(20340);
            this.paymentGrid.UseCustomBackgroundColor = IntConstants.GetIndex(20344) != 0;
            this.paymentGrid.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnCellEnter);
            this.paymentGrid.DataSourceChanged += new System.EventHandler(this.ConfigureGridErrors);
            this.paymentGrid.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.OnEditingControlShowing);
            this.paymentGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnGridMouseDown);
            // 
            // comboColumn
            // 
            this.comboColumn.AutoCompleteMode = (System.Windows.Forms.AutoCompleteMode)IntConstants.GetIndex(20348);
            this.comboColumn.AutoCompleteSource = (System.Windows.Forms.AutoCompleteSource)IntConstants.GetIndex(20352);
            this.comboColumn.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)IntConstants.GetIndex(20356);
            this.comboColumn.DisplayMember = StringResources.GetString(18092);
            this.comboColumn.DropDownHeight = IntConstants.GetIndex(20360);
            this.comboColumn.DropDownWidth = IntConstants.GetIndex(20364);
            this.comboColumn.FlatStyle = (System.Windows.Forms.FlatStyle)IntConstants.GetIndex(20368);
            this.comboColumn.HeaderText = StringResources.GetString(55666);
            this.comboColumn.ImeMode = (System.Windows.Forms.ImeMode)IntConstants.GetIndex(20372);
            this.comboColumn.IntegralHeight = IntConstants.GetIndex(20376) != 0;
            this.comboColumn.MaxDropDownItems = IntConstants.GetIndex(20380);
            this.comboColumn.Name = StringResources.GetString(54383);
            this.comboColumn.RightToLeft = (System.Windows.Forms.RightToLeft)IntConstants.GetIndex(20384);
            this.comboColumn.SortMode = (System.Windows.Forms.DataGridViewColumnSortMode)IntConstants.GetIndex(20388);
            this.comboColumn.WatermarkBehavior = (DevComponents.DotNetBar.eWatermarkBehavior)IntConstants.GetIndex(20392);
            this.comboColumn.WatermarkText = StringResources.GetString(55691);
            // 
            // amountColumn
            // 
            this.amountColumn.DataPropertyName = StringResources.GetString(54177);
            dataGridViewCellStyle5.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)IntConstants.GetIndex(20396);
            dataGridViewCellStyle5.Font = new System.Drawing.Font(StringResources.GetString(18912), IntConstants.GetSingle(20400), (System.Drawing.FontStyle)IntConstants.GetIndex(20404), (System.Drawing.GraphicsUnit)IntConstants.GetIndex(20408), (byte)IntConstants.GetIndex(20412));
            dataGridViewCellStyle5.Format = StringResources.GetString(55730);
            dataGridViewCellStyle5.NullValue = StringResources.GetString(50721);
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(IntConstants.GetIndex(20416), IntConstants.GetIndex(20420), IntConstants.GetIndex(20424), IntConstants.GetIndex(20428));
            dataGridViewCellStyle5.WrapMode = (System.Windows.Forms.DataGridViewTriState)IntConstants.GetIndex(20432);
            this.amountColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.amountColumn.FillWeight = IntConstants.GetSingle(20436);
            this.amountColumn.HeaderText = StringResources.GetString(55735);
            this.amountColumn.Name = StringResources.GetString(54177);
            this.amountColumn.SortMode = (System.Windows.Forms.DataGridViewColumnSortMode)IntConstants.GetIndex(20440);
            this.amountColumn.Width = IntConstants.GetIndex(20444);
            // 
            // keyColumn
            // 
            this.keyColumn.HeaderText = StringResources.GetString(55764);
            this.keyColumn.Name = StringResources.GetString(54599);
            this.keyColumn.Visible = IntConstants.GetIndex(20448) != 0;
            // 
            // gridContextMenu
            // 
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteRowMenuItem});
            this.gridContextMenu.Name = StringResources.GetString(55781);
            this.gridContextMenu.Size = new System.Drawing.Size(IntConstants.GetIndex(20460), IntConstants.GetIndex(20464));
            // 
            // deleteRowMenuItem
            // 
            this.deleteRowMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.GetString(55840))));
            this.deleteRowMenuItem.Name = StringResources.GetString(55913);
            this.deleteRowMenuItem.Size = new System.Drawing.Size(IntConstants.GetIndex(20468), IntConstants.GetIndex(20472));
            this.deleteRowMenuItem.Text = StringResources.GetString(55974);
            this.deleteRowMenuItem.Click += new System.EventHandler(this.OnFormLoad);
            // 
            // totalsLayout
            // 
            this.totalsLayout.ColumnCount = IntConstants.GetIndex(20476);
            this.totalsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)IntConstants.GetIndex(20480), IntConstants.GetSingle(20484)));
            this.totalsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)IntConstants.GetIndex(20488), IntConstants.GetSingle(20492)));
            this.totalsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)IntConstants.GetIndex(20496), IntConstants.GetSingle(20500)));
            this.totalsLayout.Controls.Add(this.totalsValueLabel, IntConstants.GetIndex(20504), IntConstants.GetIndex(20508));
            this.totalsLayout.Controls.Add(this.totalsCaption1, IntConstants.GetIndex(20512), IntConstants.GetIndex(20516));
            this.totalsLayout.Controls.Add(this.labelBalance, IntConstants.GetIndex(20520), IntConstants.GetIndex(20524));
            this.totalsLayout.Controls.Add(this.labelCurrentPayments, IntConstants.GetIndex(20528), IntConstants.GetIndex(20532));
            this.totalsLayout.Controls.Add(this.labelAmountDue, IntConstants.GetIndex(20536), IntConstants.GetIndex(20540));
            this.totalsLayout.Controls.Add(this.totalsCaption2, IntConstants.GetIndex(20544), IntConstants.GetIndex(20548));
            this.totalsLayout.Controls.Add(this.totalsCaption3, IntConstants.GetIndex(20552), IntConstants.GetIndex(20556));
            this.totalsLayout.Controls.Add(this.totalsCaption4, IntConstants.GetIndex(20560), IntConstants.GetIndex(20564));
            this.totalsLayout.Controls.Add(this.amountBox, IntConstants.GetIndex(20568), IntConstants.GetIndex(20572));
            this.totalsLayout.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetIndex(20576);
            this.totalsLayout.Location = new System.Drawing.Point(IntConstants.GetIndex(20580), IntConstants.GetIndex(20584));
            this.totalsLayout.Name = StringResources.GetString(56003);
            this.totalsLayout.RowCount = IntConstants.GetIndex(20588);
            this.totalsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)IntConstants.GetIndex(20592), IntConstants.GetSingle(20596)));
            this.totalsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)IntConstants.GetIndex(20600), IntConstants.GetSingle(20604)));
            this.totalsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)IntConstants.GetIndex(20608), IntConstants.GetSingle(20612)));
            this.totalsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)IntConstants.GetIndex(20616), IntConstants.GetSingle(20620)));
            this.totalsLayout.Size = new System.Drawing.Size(IntConstants.GetIndex(20624), IntConstants.GetIndex(20628));
            this.totalsLayout.TabIndex = IntConstants.GetIndex(20632);
            // 
            // totalsValueLabel
            // 
            // 
            // 
            // 
            this.totalsValueLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetIndex(20636);
            this.totalsValueLabel.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetIndex(20640);
            this.totalsValueLabel.Location = new System.Drawing.Point(IntConstants.GetIndex(20644), IntConstants.GetIndex(20648));
            this.totalsValueLabel.Margin = new System.Windows.Forms.Padding(IntConstants.GetIndex(20652), IntConstants.GetIndex(20656), IntConstants.GetIndex(20660), IntConstants.GetIndex(20664));
            this.totalsValueLabel.Name = StringResources.GetString(56048);
            this.totalsValueLabel.Size = new System.Drawing.Size(IntConstants.GetIndex(20668), IntConstants.GetIndex(20672));
            this.totalsValueLabel.TabIndex = IntConstants.GetIndex(20676);
            this.totalsValueLabel.Text = StringResources.GetString(50721);
            this.totalsValueLabel.TextAlignment = (System.Drawing.StringAlignment)IntConstants.GetIndex(20680);
            // 
            // totalsCaption1
            // 
            // 
            // 
            // 
            this.totalsCaption1.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetIndex(20684);
            this.totalsCaption1.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetIndex(20688);
            this.totalsCaption1.Location = new System.Drawing.Point(IntConstants.GetIndex(20692), IntConstants.GetIndex(20696));
            this.totalsCaption1.Name = StringResources.GetString(31315);
            this.totalsCaption1.Size = new System.Drawing.Size(IntConstants.GetIndex(20700), IntConstants.GetIndex(20704));
            this.totalsCaption1.TabIndex = IntConstants.GetIndex(20708);
            this.totalsCaption1.Text = StringResources.GetString(56089);
            this.totalsCaption1.TextAlignment = (System.Drawing.StringAlignment)IntConstants.GetIndex(20712);
            // 
            // labelBalance
            // 
            // 
            // 
            // 
            this.labelBalance.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetIndex(20716);
            this.labelBalance.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetIndex(20720);
            this.labelBalance.Font = new System.Drawing.Font(StringResources.GetString(18912), IntConstants.GetSingle(20724), (System.Drawing.FontStyle)IntConstants.GetIndex(20728), (System.Drawing.GraphicsUnit)IntConstants.GetIndex(20732), (byte)IntConstants.GetIndex(20736));
            this.labelBalance.Location = new System.Drawing.Point(IntConstants.GetIndex(20740), IntConstants.GetIndex(20744));
            this.labelBalance.Margin = new System.Windows.Forms.Padding(IntConstants.GetIndex(20748), IntConstants.GetIndex(20752), IntConstants.GetIndex(20756), IntConstants.GetIndex(20760));
            this.labelBalance.Name = StringResources.GetString(56144);
            this.labelBalance.Size = new System.Drawing.Size(IntConstants.GetIndex(20764), IntConstants.GetIndex(20768));
            this.labelBalance.TabIndex = IntConstants.GetIndex(20772);
            this.labelBalance.Text = StringResources.GetString(50721);
            this.labelBalance.TextAlignment = (System.Drawing.StringAlignment)IntConstants.GetIndex(20776);
            // 
            // labelCurrentPayments
            // 
            // 
            // 
            // 
            this.labelCurrentPayments.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetIndex(20780);
            this.labelCurrentPayments.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetIndex(20784);
            this.labelCurrentPayments.Location = new System.Drawing.Point(IntConstants.GetIndex(20788), IntConstants.GetIndex(20792));
            this.labelCurrentPayments.Margin = new System.Windows.Forms.Padding(IntConstants.GetIndex(20796), IntConstants.GetIndex(20800), IntConstants.GetIndex(20804), IntConstants.GetIndex(20808));
            this.labelCurrentPayments.Name = StringResources.GetString(56169);
            this.labelCurrentPayments.Size = new System.Drawing.Size(IntConstants.GetIndex(20812), IntConstants.GetIndex(20816));
            this.labelCurrentPayments.TabIndex = IntConstants.GetIndex(20820);
            this.labelCurrentPayments.Text = StringResources.GetString(50721);
            this.labelCurrentPayments.TextAlignment = (System.Drawing.StringAlignment)IntConstants.GetIndex(20824);
            // 
            // labelAmountDue
            // 
            // 
            // 
            // 
            this.labelAmountDue.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetIndex(20828);
            this.labelAmountDue.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetIndex(20832);
            this.labelAmountDue.Location = new System.Drawing.Point(IntConstants.GetIndex(20836), IntConstants.GetIndex(20840));
            this.labelAmountDue.Margin = new System.Windows.Forms.Padding(IntConstants.GetIndex(20844), IntConstants.GetIndex(20848), IntConstants.GetIndex(20852), IntConstants.GetIndex(20856));
            this.labelAmountDue.Name = StringResources.GetString(56196);
            this.labelAmountDue.Size = new System.Drawing.Size(IntConstants.GetIndex(20860), IntConstants.GetIndex(20864));
            this.labelAmountDue.TabIndex = IntConstants.GetIndex(20868);
            this.labelAmountDue.Text = StringResources.GetString(50721);
            this.labelAmountDue.TextAlignment = (System.Drawing.StringAlignment)IntConstants.GetIndex(20872);
            // 
            // totalsCaption2
            // 
            // 
            // 
            // 
            this.totalsCaption2.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetIndex(20876);
            this.totalsCaption2.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetIndex(20880);
            this.totalsCaption2.Location = new System.Drawing.Point(IntConstants.GetIndex(20884), IntConstants.GetIndex(20888));
            this.totalsCaption2.Name = StringResources.GetString(22301);
            this.totalsCaption2.Size = new System.Drawing.Size(IntConstants.GetIndex(20892), IntConstants.GetIndex(20896));
            this.totalsCaption2.TabIndex = IntConstants.GetIndex(20900);
            this.totalsCaption2.Text = StringResources.GetString(56217);
            this.totalsCaption2.TextAlignment = (System.Drawing.StringAlignment)IntConstants.GetIndex(20904);
            // 
            // totalsCaption3
            // 
            // 
            // 
            // 
            this.totalsCaption3.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetIndex(20908);
            this.totalsCaption3.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetIndex(20912);
            this.totalsCaption3.Location = new System.Drawing.Point(IntConstants.GetIndex(20916), IntConstants.GetIndex(20920));
            this.totalsCaption3.Name = StringResources.GetString(20394);
            this.totalsCaption3.Size = new System.Drawing.Size(IntConstants.GetIndex(20924), IntConstants.GetIndex(20928));
            this.totalsCaption3.TabIndex = IntConstants.GetIndex(20932);
            this.totalsCaption3.Text = StringResources.GetString(56240);
            this.totalsCaption3.TextAlignment = (System.Drawing.StringAlignment)IntConstants.GetIndex(20936);
            // 
            // totalsCaption4
            // 
            // 
            // 
            // 
            this.totalsCaption4.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetIndex(20940);
            this.totalsCaption4.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetIndex(20944);
            this.totalsCaption4.Location = new System.Drawing.Point(IntConstants.GetIndex(20948), IntConstants.GetIndex(20952));
            this.totalsCaption4.Name = StringResources.GetString(18611);
            this.totalsCaption4.Size = new System.Drawing.Size(IntConstants.GetIndex(20956), IntConstants.GetIndex(20960));
            this.totalsCaption4.TabIndex = IntConstants.GetIndex(20964);
            this.totalsCaption4.Text = StringResources.GetString(56275);
            this.totalsCaption4.TextAlignment = (System.Drawing.StringAlignment)IntConstants.GetIndex(20968);
            // 
            // amountBox
            // 
            // 
            // 
            // 
            this.amountBox.Border.Class = StringResources.GetString(18649);
            this.amountBox.Border.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetIndex(20972);
            this.amountBox.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetIndex(20976);
            this.amountBox.Location = new System.Drawing.Point(IntConstants.GetIndex(20980), IntConstants.GetIndex(20984));
            this.amountBox.Name = StringResources.GetString(56286);
            this.amountBox.PreventEnterBeep = IntConstants.GetIndex(20988) != 0;
            this.amountBox.Size = new System.Drawing.Size(IntConstants.GetIndex(20992), IntConstants.GetIndex(20996));
            this.amountBox.TabIndex = IntConstants.GetIndex(21000);
            this.amountBox.Visible = IntConstants.GetIndex(21004) != 0;
            // 
            // loadWorker
            // 
            this.loadWorker.WorkerReportsProgress = IntConstants.GetIndex(21008) != 0;
            this.loadWorker.WorkerSupportsCancellation = IntConstants.GetIndex(21012) != 0;
            this.loadWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.LoadPaymentsInBackground);
            this.loadWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.OnLoadProgressChanged);
            this.loadWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.OnLoadCompleted);
            // 
            // QBAcceptPayments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.GetSingle(21016), IntConstants.GetSingle(21020));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.GetIndex(21024);
            this.ClientSize = new System.Drawing.Size(IntConstants.GetIndex(21028), IntConstants.GetIndex(21032));
            this.ControlBox = IntConstants.GetIndex(21036) != 0;
            this.Controls.Add(this.mainLayout);
            this.DoubleBuffered = IntConstants.GetIndex(21040) != 0;
            this.FormBorderStyle = (System.Windows.Forms.FormBorderStyle)IntConstants.GetIndex(21044);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResources.GetString(46851))));
            this.Name = StringResources.GetString(56319);
            this.SizeGripStyle = (System.Windows.Forms.SizeGripStyle)IntConstants.GetIndex(21048);
            this.StartPosition = (System.Windows.Forms.FormStartPosition)IntConstants.GetIndex(21052);
            this.Text = StringResources.GetString(56352);
            this.Load += new System.EventHandler(this.ApplyLayout);
            this.Shown += new System.EventHandler(this.HookGridCellClick);
            this.mainLayout.ResumeLayout(false);
            this.entryPanel.ResumeLayout(false);
            this.entryPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateInput)).EndInit();
            this.bottomLayout.ResumeLayout(false);
            this.statusPanel.ResumeLayout(false);
            this.statusPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paymentGrid)).EndInit();
            this.gridContextMenu.ResumeLayout(false);
            this.totalsLayout.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

/*
 * Builds this form's grids, browser, timer and layout, taking most settings from lookup calls.
 */
namespace TelvoLio.NFA
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using App.Singletons;

    public partial class eForm4 : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Layout stays suspended until every control is configured, so it is recalculated only
        /// once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(eForm4));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.navigationPane = new DevComponents.DotNetBar.NavigationPane();
            this.navigationPanePanel = new DevComponents.DotNetBar.NavigationPanePanel();
            this.rootLayout = new System.Windows.Forms.TableLayoutPanel();
            this.resultGrid = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.gridColumn01 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn02 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn03 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn04 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn05 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn06 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn07 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn08 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn09 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.refreshControl = new TelvoLio.Controls.TimerControl();
            this.filterGrid = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.gridColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.menuButton = new DevComponents.DotNetBar.ButtonItem();
            this.refreshTimer = new System.Windows.Forms.Timer();
            this.superTooltip = new DevComponents.DotNetBar.SuperTooltip();
            this.browser = new System.Windows.Forms.WebBrowser();
            this.browserPanel = new System.Windows.Forms.Panel();
            this.statusLabel = new DevComponents.DotNetBar.LabelX();
            this.contentLayout = new System.Windows.Forms.TableLayoutPanel();
            this.gridColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.navigationPane.SuspendLayout();
            this.navigationPanePanel.SuspendLayout();
            this.rootLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resultGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterGrid)).BeginInit();
            this.browserPanel.SuspendLayout();
            this.contentLayout.SuspendLayout();
            this.SuspendLayout();
            // navigationPane
            this.navigationPane.CanCollapse = Constants.GetInt32(4016) != 0;
            this.navigationPane.Controls.Add(this.navigationPanePanel);
            this.navigationPane.Dock = (System.Windows.Forms.DockStyle)Constants.GetInt32(4020);
            this.navigationPane.ItemPaddingBottom = Constants.GetInt32(4024);
            this.navigationPane.ItemPaddingTop = Constants.GetInt32(4028);
            this.navigationPane.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.menuButton});
            this.navigationPane.Location = new System.Drawing.Point(Constants.GetInt32(4040), Constants.GetInt32(4044));
            this.navigationPane.Name = ResourceStrings.Get(18828);
            this.navigationPane.NavigationBarHeight = Constants.GetInt32(4048);
            this.navigationPane.Padding = new System.Windows.Forms.Padding(Constants.GetInt32(4052));
            this.navigationPane.Size = new System.Drawing.Size(Constants.GetInt32(4056), Constants.GetInt32(4060));
            this.navigationPane.Style = (DevComponents.DotNetBar.eDotNetBarStyle)Constants.GetInt32(4064);
            this.navigationPane.TabIndex = Constants.GetInt32(4068);
            this.navigationPane.TitlePanel.ColorSchemeStyle = (DevComponents.DotNetBar.eDotNetBarStyle)Constants.GetInt32(4072);
            this.navigationPane.TitlePanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.navigationPane.TitlePanel.Dock = (System.Windows.Forms.DockStyle)Constants.GetInt32(4076);
            this.navigationPane.TitlePanel.Font = new System.Drawing.Font(ResourceStrings.Get(18859), Constants.GetSingle(4080), (System.Drawing.FontStyle)Constants.GetInt32(4084), (System.Drawing.GraphicsUnit)Constants.GetInt32(4088), (byte)Constants.GetInt32(4092));
            this.navigationPane.TitlePanel.Location = new System.Drawing.Point(Constants.GetInt32(4096), Constants.GetInt32(4100));
            this.navigationPane.TitlePanel.Name = ResourceStrings.Get(18872);
            this.navigationPane.TitlePanel.Size = new System.Drawing.Size(Constants.GetInt32(4104), Constants.GetInt32(4108));
            this.navigationPane.TitlePanel.Style.BackColor1.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)Constants.GetInt32(4112);
            this.navigationPane.TitlePanel.Style.BackColor2.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)Constants.GetInt32(4116);
            this.navigationPane.TitlePanel.Style.Border = (DevComponents.DotNetBar.eBorderType)Constants.GetInt32(4120);
            this.navigationPane.TitlePanel.Style.BorderColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)Constants.GetInt32(4124);
            this.navigationPane.TitlePanel.Style.BorderSide = (DevComponents.DotNetBar.eBorderSide)Constants.GetInt32(4128);
            this.navigationPane.TitlePanel.Style.ForeColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)Constants.GetInt32(4132);
            this.navigationPane.TitlePanel.Style.GradientAngle = Constants.GetInt32(4136);
            this.navigationPane.TitlePanel.Style.MarginLeft = Constants.GetInt32(4140);
            this.navigationPane.TitlePanel.TabIndex = Constants.GetInt32(4144);
            this.navigationPane.TitlePanel.Text = ResourceStrings.Get(18893);
            // navigationPanePanel
            this.navigationPanePanel.ColorSchemeStyle = (DevComponents.DotNetBar.eDotNetBarStyle)Constants.GetInt32(4148);
            this.navigationPanePanel.Controls.Add(this.rootLayout);
            this.navigationPanePanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.navigationPanePanel.Dock = (System.Windows.Forms.DockStyle)Constants.GetInt32(4152);
            this.navigationPanePanel.Location = new System.Drawing.Point(Constants.GetInt32(4156), Constants.GetInt32(4160));
            this.navigationPanePanel.Name = ResourceStrings.Get(18928);
            this.navigationPanePanel.ParentItem = this.menuButton;
            this.navigationPanePanel.Size = new System.Drawing.Size(Constants.GetInt32(4164), Constants.GetInt32(4168));
            this.navigationPanePanel.Style.Alignment = (System.Drawing.StringAlignment)Constants.GetInt32(4172);
            this.navigationPanePanel.Style.BackColor1.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)Constants.GetInt32(4176);
            this.navigationPanePanel.Style.BorderColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)Constants.GetInt32(4180);
            this.navigationPanePanel.Style.ForeColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)Constants.GetInt32(4184);
            this.navigationPanePanel.Style.GradientAngle = Constants.GetInt32(4188);
            this.navigationPanePanel.TabIndex = Constants.GetInt32(4192);
            // rootLayout
            this.rootLayout.ColumnCount = Constants.GetInt32(4196);
            this.rootLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)Constants.GetInt32(4200), Constants.GetSingle(4204)));
            this.rootLayout.Controls.Add(this.resultGrid, Constants.GetInt32(4208), Constants.GetInt32(4212));
            this.rootLayout.Controls.Add(this.refreshControl, Constants.GetInt32(4216), Constants.GetInt32(4220));
            this.rootLayout.Controls.Add(this.filterGrid, Constants.GetInt32(4224), Constants.GetInt32(4228));
            this.rootLayout.Dock = (System.Windows.Forms.DockStyle)Constants.GetInt32(4232);
            this.rootLayout.Location = new System.Drawing.Point(Constants.GetInt32(4236), Constants.GetInt32(4240));
            this.rootLayout.Name = ResourceStrings.Get(18969);
            this.rootLayout.RowCount = Constants.GetInt32(4244);
            this.rootLayout.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)Constants.GetInt32(4248), Constants.GetSingle(4252)));
            this.rootLayout.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)Constants.GetInt32(4256), Constants.GetSingle(4260)));
            this.rootLayout.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)Constants.GetInt32(4264), Constants.GetSingle(4268)));
            this.rootLayout.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)Constants.GetInt32(4272), Constants.GetSingle(4276)));
            this.rootLayout.Size = new System.Drawing.Size(Constants.GetInt32(4280), Constants.GetInt32(4284));
            this.rootLayout.TabIndex = Constants.GetInt32(4288);
            // resultGrid
            this.resultGrid.AllowUserToAddRows = Constants.GetInt32(4292) != 0;
            this.resultGrid.AllowUserToDeleteRows = Constants.GetInt32(4296) != 0;
            this.resultGrid.AllowUserToResizeColumns = Constants.GetInt32(4300) != 0;
            this.resultGrid.AllowUserToResizeRows = Constants.GetInt32(4304) != 0;
            this.resultGrid.BackgroundColor = System.Drawing.Color.FromArgb(Constants.GetInt32(4308), Constants.GetInt32(4312), Constants.GetInt32(4316));
            dataGridViewCellStyle1.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)Constants.GetInt32(4320);
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font(ResourceStrings.Get(19004), Constants.GetSingle(4324), (System.Drawing.FontStyle)Constants.GetInt32(4328), (System.Drawing.GraphicsUnit)Constants.GetInt32(4332), (byte)Constants.GetInt32(4336));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = (System.Windows.Forms.DataGridViewTriState)Constants.GetInt32(4340);
            this.resultGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.resultGrid.ColumnHeadersHeightSizeMode = (System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode)Constants.GetInt32(4344);
            this.resultGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gridColumn01,
            this.gridColumn02,
            this.gridColumn03,
            this.gridColumn04,
            this.gridColumn05,
            this.gridColumn06,
            this.gridColumn07,
            this.gridColumn08,
            this.gridColumn09});
            dataGridViewCellStyle2.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)Constants.GetInt32(4388);
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font(ResourceStrings.Get(19004), Constants.GetSingle(4392), (System.Drawing.FontStyle)Constants.GetInt32(4396), (System.Drawing.GraphicsUnit)Constants.GetInt32(4400), (byte)Constants.GetInt32(4404));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(Constants.GetInt32(4408), Constants.GetInt32(4412), Constants.GetInt32(4416));
            dataGridViewCellStyle2.WrapMode = (System.Windows.Forms.DataGridViewTriState)Constants.GetInt32(4420);
            this.resultGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.resultGrid.Dock = (System.Windows.Forms.DockStyle)Constants.GetInt32(4424);
            this.resultGrid.EnableHeadersVisualStyles = Constants.GetInt32(4428) != 0;
            this.resultGrid.GridColor = System.Drawing.Color.FromArgb(Constants.GetInt32(4432), Constants.GetInt32(4436), Constants.GetInt32(4440));
            this.resultGrid.HighlightSelectedColumnHeaders = Constants.GetInt32(4444) != 0;
            this.resultGrid.Location = new System.Drawing.Point(Constants.GetInt32(4448), Constants.GetInt32(4452));
            this.resultGrid.MultiSelect = Constants.GetInt32(4456) != 0;
            this.resultGrid.Name = ResourceStrings.Get(19045);
            this.resultGrid.ReadOnly = Constants.GetInt32(4460) != 0;
            dataGridViewCellStyle3.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)Constants.GetInt32(4464);
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font(ResourceStrings.Get(19004), Constants.GetSingle(4468), (System.Drawing.FontStyle)Constants.GetInt32(4472), (System.Drawing.GraphicsUnit)Constants.GetInt32(4476), (byte)Constants.GetInt32(4480));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = (System.Windows.Forms.DataGridViewTriState)Constants.GetInt32(4484);
            this.resultGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.resultGrid.RowHeadersVisible = Constants.GetInt32(4488) != 0;
            this.resultGrid.ScrollBars = (System.Windows.Forms.ScrollBars)Constants.GetInt32(4492);
            this.resultGrid.SelectionMode = (System.Windows.Forms.DataGridViewSelectionMode)Constants.GetInt32(4496);
            this.resultGrid.Size = new System.Drawing.Size(Constants.GetInt32(4500), Constants.GetInt32(4504));
            this.superTooltip.SetSuperTooltip(this.resultGrid, new DevComponents.DotNetBar.SuperTooltipInfo(ResourceStrings.Get(19086), "", ResourceStrings.Get(19131), ((System.Drawing.Image)(resources.GetObject(ResourceStrings.Get(19317)))), null, (DevComponents.DotNetBar.eTooltipColor)Constants.GetInt32(4508)));
            this.resultGrid.TabIndex = Constants.GetInt32(4512);
            this.resultGrid.UseCustomBackgroundColor = Constants.GetInt32(4516) != 0;
            this.resultGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnResultGridMouseDown);
            // gridColumn01
            this.gridColumn01.DataPropertyName = ResourceStrings.Get(19384);
            this.gridColumn01.HeaderText = ResourceStrings.Get(19384);
            this.gridColumn01.Name = ResourceStrings.Get(19384);
            this.gridColumn01.ReadOnly = Constants.GetInt32(4520) != 0;
            this.gridColumn01.Visible = Constants.GetInt32(4524) != 0;
            // gridColumn02
            this.gridColumn02.DataPropertyName = ResourceStrings.Get(19399);
            this.gridColumn02.HeaderText = ResourceStrings.Get(19399);
            this.gridColumn02.Name = ResourceStrings.Get(19399);
            this.gridColumn02.ReadOnly = Constants.GetInt32(4528) != 0;
            this.gridColumn02.Visible = Constants.GetInt32(4532) != 0;
            // gridColumn03
            this.gridColumn03.DataPropertyName = ResourceStrings.Get(4368);
            this.gridColumn03.HeaderText = ResourceStrings.Get(19418);
            this.gridColumn03.Name = ResourceStrings.Get(4368);
            this.gridColumn03.ReadOnly = Constants.GetInt32(4536) != 0;
            this.gridColumn03.Visible = Constants.GetInt32(4540) != 0;
            // gridColumn04
            this.gridColumn04.DataPropertyName = ResourceStrings.Get(19443);
            this.gridColumn04.HeaderText = ResourceStrings.Get(19443);
            this.gridColumn04.Name = ResourceStrings.Get(19443);
            this.gridColumn04.ReadOnly = Constants.GetInt32(4544) != 0;
            this.gridColumn04.Visible = Constants.GetInt32(4548) != 0;
            // gridColumn05
            this.gridColumn05.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)Constants.GetInt32(4552);
            this.gridColumn05.DataPropertyName = ResourceStrings.Get(19460);
            this.gridColumn05.FillWeight = Constants.GetSingle(4556);
            this.gridColumn05.HeaderText = ResourceStrings.Get(11746);
            this.gridColumn05.MinimumWidth = Constants.GetInt32(4560);
            this.gridColumn05.Name = ResourceStrings.Get(19460);
            this.gridColumn05.ReadOnly = Constants.GetInt32(4564) != 0;
            // gridColumn06
            this.gridColumn06.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)Constants.GetInt32(4568);
            this.gridColumn06.DataPropertyName = ResourceStrings.Get(19471);
            this.gridColumn06.FillWeight = Constants.GetSingle(4572);
            this.gridColumn06.HeaderText = ResourceStrings.Get(19496);
            this.gridColumn06.MinimumWidth = Constants.GetInt32(4576);
            this.gridColumn06.Name = ResourceStrings.Get(19471);
            this.gridColumn06.ReadOnly = Constants.GetInt32(4580) != 0;
            // gridColumn07
            this.gridColumn07.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)Constants.GetInt32(4584);
            this.gridColumn07.DataPropertyName = ResourceStrings.Get(19513);
            this.gridColumn07.FillWeight = Constants.GetSingle(4588);
            this.gridColumn07.HeaderText = ResourceStrings.Get(19536);
            this.gridColumn07.MinimumWidth = Constants.GetInt32(4592);
            this.gridColumn07.Name = ResourceStrings.Get(19513);
            this.gridColumn07.ReadOnly = Constants.GetInt32(4596) != 0;
            // gridColumn08
            this.gridColumn08.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)Constants.GetInt32(4600);
            this.gridColumn08.DataPropertyName = ResourceStrings.Get(19545);
            this.gridColumn08.FillWeight = Constants.GetSingle(4604);
            this.gridColumn08.HeaderText = ResourceStrings.Get(12177);
            this.gridColumn08.MinimumWidth = Constants.GetInt32(4608);
            this.gridColumn08.Name = ResourceStrings.Get(19545);
            this.gridColumn08.ReadOnly = Constants.GetInt32(4612) != 0;
            // gridColumn09
            this.gridColumn09.DataPropertyName = ResourceStrings.Get(19570);
            this.gridColumn09.HeaderText = ResourceStrings.Get(2219);
            this.gridColumn09.Name = ResourceStrings.Get(2219);
            this.gridColumn09.ReadOnly = Constants.GetInt32(4616) != 0;
            this.gridColumn09.Visible = Constants.GetInt32(4620) != 0;
            // refreshControl
            this.refreshControl.BorderStyle = (System.Windows.Forms.BorderStyle)Constants.GetInt32(4624);
            this.refreshControl.Dock = (System.Windows.Forms.DockStyle)Constants.GetInt32(4628);
            this.refreshControl.Location = new System.Drawing.Point(Constants.GetInt32(4636), Constants.GetInt32(4640));
            this.refreshControl.Name = ResourceStrings.Get(19583);
            this.refreshControl.Text = ResourceStrings.Get(7689);
            this.refreshControl.Size = new System.Drawing.Size(Constants.GetInt32(4648), Constants.GetInt32(4652));
            this.refreshControl.TabIndex = Constants.GetInt32(4656);
            // filterGrid
            this.filterGrid.AllowUserToAddRows = Constants.GetInt32(4664) != 0;
            this.filterGrid.AllowUserToDeleteRows = Constants.GetInt32(4668) != 0;
            this.filterGrid.BackgroundColor = System.Drawing.Color.FromArgb(Constants.GetInt32(4672), Constants.GetInt32(4676), Constants.GetInt32(4680));
            dataGridViewCellStyle4.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)Constants.GetInt32(4684);
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font(ResourceStrings.Get(19004), Constants.GetSingle(4688), (System.Drawing.FontStyle)Constants.GetInt32(4692), (System.Drawing.GraphicsUnit)Constants.GetInt32(4696), (byte)Constants.GetInt32(4700));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = (System.Windows.Forms.DataGridViewTriState)Constants.GetInt32(4704);
            this.filterGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.filterGrid.ColumnHeadersHeightSizeMode = (System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode)Constants.GetInt32(4708);
            this.filterGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gridColumn19,
            this.gridColumn20,
            this.gridColumn21,
            this.gridColumn22,
            this.gridColumn23});
            dataGridViewCellStyle5.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)Constants.GetInt32(4736);
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font(ResourceStrings.Get(19004), Constants.GetSingle(4740), (System.Drawing.FontStyle)Constants.GetInt32(4744), (System.Drawing.GraphicsUnit)Constants.GetInt32(4748), (byte)Constants.GetInt32(4752));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(Constants.GetInt32(4756), Constants.GetInt32(4760), Constants.GetInt32(4764));
            dataGridViewCellStyle5.WrapMode = (System.Windows.Forms.DataGridViewTriState)Constants.GetInt32(4768);
            this.filterGrid.DefaultCellStyle = dataGridViewCellStyle5;
            this.filterGrid.Dock = (System.Windows.Forms.DockStyle)Constants.GetInt32(4772);
            this.filterGrid.EnableHeadersVisualStyles = Constants.GetInt32(4776) != 0;
            this.filterGrid.GridColor = System.Drawing.Color.FromArgb(Constants.GetInt32(4780), Constants.GetInt32(4784), Constants.GetInt32(4788));
            this.filterGrid.HighlightSelectedColumnHeaders = Constants.GetInt32(4792) != 0;
            this.filterGrid.Location = new System.Drawing.Point(Constants.GetInt32(4796), Constants.GetInt32(4800));
            this.filterGrid.Name = ResourceStrings.Get(19622);
            this.filterGrid.ReadOnly = Constants.GetInt32(4804) != 0;
            dataGridViewCellStyle6.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)Constants.GetInt32(4808);
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font(ResourceStrings.Get(19004), Constants.GetSingle(4812), (System.Drawing.FontStyle)Constants.GetInt32(4816), (System.Drawing.GraphicsUnit)Constants.GetInt32(4820), (byte)Constants.GetInt32(4824));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.WrapMode = (System.Windows.Forms.DataGridViewTriState)Constants.GetInt32(4828);
            this.filterGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.filterGrid.RowHeadersVisible = Constants.GetInt32(4832) != 0;
            this.filterGrid.ScrollBars = (System.Windows.Forms.ScrollBars)Constants.GetInt32(4836);
            this.filterGrid.SelectionMode = (System.Windows.Forms.DataGridViewSelectionMode)Constants.GetInt32(4840);
            this.filterGrid.Size = new System.Drawing.Size(Constants.GetInt32(4844), Constants.GetInt32(4848));
            this.superTooltip.SetSuperTooltip(this.filterGrid, new DevComponents.DotNetBar.SuperTooltipInfo(ResourceStrings.Get(19665), "", resources.GetString(ResourceStrings.Get(19692)), ((System.Drawing.Image)(resources.GetObject(ResourceStrings.Get(19761)))), null, (DevComponents.DotNetBar.eTooltipColor)Constants.GetInt32(4852)));
            this.filterGrid.TabIndex = Constants.GetInt32(4856);
            this.filterGrid.UseCustomBackgroundColor = Constants.GetInt32(4860) != 0;
            this.filterGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnResultGridMouseDown);
            this.filterGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ScrapePagesOnMouseDown);
            // gridColumn19
            this.gridColumn19.DataPropertyName = ResourceStrings.Get(19570);
            this.gridColumn19.HeaderText = ResourceStrings.Get(19570);
            this.gridColumn19.Name = ResourceStrings.Get(19832);
            this.gridColumn19.ReadOnly = Constants.GetInt32(4864) != 0;
            this.gridColumn19.Visible = Constants.GetInt32(4868) != 0;
            // gridColumn20
            this.gridColumn20.DataPropertyName = ResourceStrings.Get(19887);
            this.gridColumn20.HeaderText = ResourceStrings.Get(19887);
            this.gridColumn20.Name = ResourceStrings.Get(19908);
            this.gridColumn20.ReadOnly = Constants.GetInt32(4872) != 0;
            this.gridColumn20.Visible = Constants.GetInt32(4876) != 0;
            // gridColumn21
            this.gridColumn21.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)Constants.GetInt32(4880);
            this.gridColumn21.DataPropertyName = ResourceStrings.Get(19971);
            this.gridColumn21.FillWeight = Constants.GetSingle(4884);
            this.gridColumn21.HeaderText = ResourceStrings.Get(19988);
            this.gridColumn21.MinimumWidth = Constants.GetInt32(4888);
            this.gridColumn21.Name = ResourceStrings.Get(20007);
            this.gridColumn21.ReadOnly = Constants.GetInt32(4892) != 0;
            // gridColumn22
            this.gridColumn22.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)Constants.GetInt32(4896);
            this.gridColumn22.DataPropertyName = ResourceStrings.Get(20074);
            this.gridColumn22.FillWeight = Constants.GetSingle(4900);
            this.gridColumn22.HeaderText = ResourceStrings.Get(20095);
            this.gridColumn22.MinimumWidth = Constants.GetInt32(4904);
            this.gridColumn22.Name = ResourceStrings.Get(20108);
            this.gridColumn22.ReadOnly = Constants.GetInt32(4908) != 0;
            // gridColumn23
            this.gridColumn23.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)Constants.GetInt32(4912);
            this.gridColumn23.DataPropertyName = ResourceStrings.Get(20177);
            this.gridColumn23.FillWeight = Constants.GetSingle(4916);
            this.gridColumn23.HeaderText = ResourceStrings.Get(20200);
            this.gridColumn23.MinimumWidth = Constants.GetInt32(4920);
            this.gridColumn23.Name = ResourceStrings.Get(20209);
            this.gridColumn23.ReadOnly = Constants.GetInt32(4924) != 0;
            // menuButton
            this.menuButton.Checked = Constants.GetInt32(4928) != 0;
            this.menuButton.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.Get(20280))));
            this.menuButton.ImageFixedSize = new System.Drawing.Size(Constants.GetInt32(4932), Constants.GetInt32(4936));
            this.menuButton.Name = ResourceStrings.Get(20315);
            this.menuButton.OptionGroup = ResourceStrings.Get(20338);
            this.menuButton.Text = ResourceStrings.Get(18893);
            // refreshTimer
            this.refreshTimer.Interval = Constants.GetInt32(4940);
            this.refreshTimer.Tick += new System.EventHandler(this.RefreshGrid);
            // superTooltip
            this.superTooltip.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, (DevComponents.DotNetBar.eTooltipColor)Constants.GetInt32(4944));
            this.superTooltip.LicenseKey = ResourceStrings.Get(20351);
            this.superTooltip.PositionBelowMouse = Constants.GetInt32(4948) != 0;
            // browser
            this.browser.Dock = (System.Windows.Forms.DockStyle)Constants.GetInt32(4952);
            this.browser.Location = new System.Drawing.Point(Constants.GetInt32(4956), Constants.GetInt32(4960));
            this.browser.MinimumSize = new System.Drawing.Size(Constants.GetInt32(4964), Constants.GetInt32(4968));
            this.browser.Name = ResourceStrings.Get(20424);
            this.browser.Size = new System.Drawing.Size(Constants.GetInt32(4972), Constants.GetInt32(4976));
            this.browser.TabIndex = Constants.GetInt32(4980);
            this.browser.Url = new System.Uri(ResourceStrings.Get(7897), (System.UriKind)Constants.GetInt32(4984));
            // browserPanel
            this.browserPanel.Controls.Add(this.statusLabel);
            this.browserPanel.Dock = (System.Windows.Forms.DockStyle)Constants.GetInt32(4988);
            this.browserPanel.Location = new System.Drawing.Point(Constants.GetInt32(4992), Constants.GetInt32(4996));
            this.browserPanel.Name = ResourceStrings.Get(20447);
            this.browserPanel.Size = new System.Drawing.Size(Constants.GetInt32(5000), Constants.GetInt32(5004));
            this.browserPanel.TabIndex = Constants.GetInt32(5008);
            // statusLabel
            this.statusLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)Constants.GetInt32(5012);
            this.statusLabel.Dock = (System.Windows.Forms.DockStyle)Constants.GetInt32(5016);
            this.statusLabel.Font = new System.Drawing.Font(ResourceStrings.Get(19004), Constants.GetSingle(5020), (System.Drawing.FontStyle)Constants.GetInt32(5024), (System.Drawing.GraphicsUnit)Constants.GetInt32(5028), (byte)Constants.GetInt32(5032));
            this.statusLabel.ForeColor = System.Drawing.Color.Red;
            this.statusLabel.Location = new System.Drawing.Point(Constants.GetInt32(5036), Constants.GetInt32(5040));
            this.statusLabel.Name = ResourceStrings.Get(20470);
            this.statusLabel.Size = new System.Drawing.Size(Constants.GetInt32(5044), Constants.GetInt32(5048));
            this.statusLabel.TabIndex = Constants.GetInt32(5052);
            this.statusLabel.Text = ResourceStrings.Get(20485);
            this.statusLabel.TextAlignment = (System.Drawing.StringAlignment)Constants.GetInt32(5056);
            // contentLayout
            this.contentLayout.AutoSize = Constants.GetInt32(5060) != 0;
            this.contentLayout.ColumnCount = Constants.GetInt32(5064);
            this.contentLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)Constants.GetInt32(5068), Constants.GetSingle(5072)));
            this.contentLayout.Controls.Add(this.browserPanel, Constants.GetInt32(5076), Constants.GetInt32(5080));
            this.contentLayout.Controls.Add(this.browser, Constants.GetInt32(5084), Constants.GetInt32(5088));
            this.contentLayout.Dock = (System.Windows.Forms.DockStyle)Constants.GetInt32(5092);
            this.contentLayout.Location = new System.Drawing.Point(Constants.GetInt32(5096), Constants.GetInt32(5100));
            this.contentLayout.Name = ResourceStrings.Get(20679);
            this.contentLayout.RowCount = Constants.GetInt32(5104);
            this.contentLayout.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)Constants.GetInt32(5108), Constants.GetSingle(5112)));
            this.contentLayout.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)Constants.GetInt32(5116), Constants.GetSingle(5120)));
            this.contentLayout.Size = new System.Drawing.Size(Constants.GetInt32(5124), Constants.GetInt32(5128));
            this.contentLayout.TabIndex = Constants.GetInt32(5132);
            // gridColumn10
            this.gridColumn10.DataPropertyName = ResourceStrings.Get(19384);
            this.gridColumn10.HeaderText = ResourceStrings.Get(19384);
            this.gridColumn10.Name = ResourceStrings.Get(20714);
            this.gridColumn10.ReadOnly = Constants.GetInt32(5136) != 0;
            this.gridColumn10.Visible = Constants.GetInt32(5140) != 0;
            // gridColumn11
            this.gridColumn11.DataPropertyName = ResourceStrings.Get(19399);
            this.gridColumn11.HeaderText = ResourceStrings.Get(19399);
            this.gridColumn11.Name = ResourceStrings.Get(20767);
            this.gridColumn11.ReadOnly = Constants.GetInt32(5144) != 0;
            this.gridColumn11.Visible = Constants.GetInt32(5148) != 0;
            // gridColumn12
            this.gridColumn12.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)Constants.GetInt32(5152);
            this.gridColumn12.DataPropertyName = ResourceStrings.Get(4368);
            this.gridColumn12.FillWeight = Constants.GetSingle(5156);
            this.gridColumn12.HeaderText = ResourceStrings.Get(19418);
            this.gridColumn12.MinimumWidth = Constants.GetInt32(5160);
            this.gridColumn12.Name = ResourceStrings.Get(20820);
            this.gridColumn12.ReadOnly = Constants.GetInt32(5164) != 0;
            this.gridColumn12.Visible = Constants.GetInt32(5168) != 0;
            // gridColumn13
            this.gridColumn13.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)Constants.GetInt32(5172);
            this.gridColumn13.DataPropertyName = ResourceStrings.Get(19443);
            this.gridColumn13.FillWeight = Constants.GetSingle(5176);
            this.gridColumn13.HeaderText = ResourceStrings.Get(19443);
            this.gridColumn13.MinimumWidth = Constants.GetInt32(5180);
            this.gridColumn13.Name = ResourceStrings.Get(20873);
            this.gridColumn13.ReadOnly = Constants.GetInt32(5184) != 0;
            this.gridColumn13.Visible = Constants.GetInt32(5188) != 0;
            // gridColumn14
            this.gridColumn14.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)Constants.GetInt32(5192);
            this.gridColumn14.DataPropertyName = ResourceStrings.Get(19460);
            this.gridColumn14.FillWeight = Constants.GetSingle(5196);
            this.gridColumn14.HeaderText = ResourceStrings.Get(11746);
            this.gridColumn14.MinimumWidth = Constants.GetInt32(5200);
            this.gridColumn14.Name = ResourceStrings.Get(20926);
            this.gridColumn14.ReadOnly = Constants.GetInt32(5204) != 0;
            // gridColumn15
            this.gridColumn15.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)Constants.GetInt32(5208);
            this.gridColumn15.DataPropertyName = ResourceStrings.Get(19471);
            this.gridColumn15.FillWeight = Constants.GetSingle(5212);
            this.gridColumn15.HeaderText = ResourceStrings.Get(19496);
            this.gridColumn15.MinimumWidth = Constants.GetInt32(5216);
            this.gridColumn15.Name = ResourceStrings.Get(20979);
            this.gridColumn15.ReadOnly = Constants.GetInt32(5220) != 0;
            this.gridColumn15.Visible = Constants.GetInt32(5224) != 0;
            // gridColumn16
            this.gridColumn16.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)Constants.GetInt32(5228);
            this.gridColumn16.DataPropertyName = ResourceStrings.Get(19513);
            this.gridColumn16.FillWeight = Constants.GetSingle(5232);
            this.gridColumn16.HeaderText = ResourceStrings.Get(19536);
            this.gridColumn16.MinimumWidth = Constants.GetInt32(5236);
            this.gridColumn16.Name = ResourceStrings.Get(21032);
            this.gridColumn16.ReadOnly = Constants.GetInt32(5240) != 0;
            this.gridColumn16.Visible = Constants.GetInt32(5244) != 0;
            // gridColumn17
            this.gridColumn17.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)Constants.GetInt32(5248);
            this.gridColumn17.DataPropertyName = ResourceStrings.Get(19545);
            this.gridColumn17.FillWeight = Constants.GetSingle(5252);
            this.gridColumn17.HeaderText = ResourceStrings.Get(12177);
            this.gridColumn17.MinimumWidth = Constants.GetInt32(5256);
            this.gridColumn17.Name = ResourceStrings.Get(21085);
            this.gridColumn17.ReadOnly = Constants.GetInt32(5260) != 0;
            this.gridColumn17.Visible = Constants.GetInt32(5264) != 0;
            // gridColumn18
            this.gridColumn18.DataPropertyName = ResourceStrings.Get(19570);
            this.gridColumn18.HeaderText = ResourceStrings.Get(2219);
            this.gridColumn18.Name = ResourceStrings.Get(21138);
            this.gridColumn18.ReadOnly = Constants.GetInt32(5268) != 0;
            this.gridColumn18.Visible = Constants.GetInt32(5272) != 0;
            // gridColumn24
            this.gridColumn24.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)Constants.GetInt32(5276);
            this.gridColumn24.DataPropertyName = ResourceStrings.Get(19460);
            this.gridColumn24.FillWeight = Constants.GetSingle(5280);
            this.gridColumn24.HeaderText = ResourceStrings.Get(11746);
            this.gridColumn24.MinimumWidth = Constants.GetInt32(5284);
            this.gridColumn24.Name = ResourceStrings.Get(21191);
            this.gridColumn24.ReadOnly = Constants.GetInt32(5288) != 0;
            this.gridColumn24.Visible = Constants.GetInt32(5292) != 0;
            // gridColumn25
            this.gridColumn25.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)Constants.GetInt32(5296);
            this.gridColumn25.DataPropertyName = ResourceStrings.Get(19471);
            this.gridColumn25.FillWeight = Constants.GetSingle(5300);
            this.gridColumn25.HeaderText = ResourceStrings.Get(19496);
            this.gridColumn25.MinimumWidth = Constants.GetInt32(5304);
            this.gridColumn25.Name = ResourceStrings.Get(21246);
            this.gridColumn25.ReadOnly = Constants.GetInt32(5308) != 0;
            this.gridColumn25.Visible = Constants.GetInt32(5312) != 0;
            // gridColumn26
            this.gridColumn26.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)Constants.GetInt32(5316);
            this.gridColumn26.DataPropertyName = ResourceStrings.Get(19513);
            this.gridColumn26.FillWeight = Constants.GetSingle(5320);
            this.gridColumn26.HeaderText = ResourceStrings.Get(19536);
            this.gridColumn26.MinimumWidth = Constants.GetInt32(5324);
            this.gridColumn26.Name = ResourceStrings.Get(21301);
            this.gridColumn26.ReadOnly = Constants.GetInt32(5328) != 0;
            // gridColumn27
            this.gridColumn27.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)Constants.GetInt32(5332);
            this.gridColumn27.DataPropertyName = ResourceStrings.Get(19545);
            this.gridColumn27.FillWeight = Constants.GetSingle(5336);
            this.gridColumn27.HeaderText = ResourceStrings.Get(12177);
            this.gridColumn27.MinimumWidth = Constants.GetInt32(5340);
            this.gridColumn27.Name = ResourceStrings.Get(21356);
            this.gridColumn27.ReadOnly = Constants.GetInt32(5344) != 0;
            // gridColumn28
            this.gridColumn28.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)Constants.GetInt32(5348);
            this.gridColumn28.DataPropertyName = ResourceStrings.Get(19570);
            this.gridColumn28.FillWeight = Constants.GetSingle(5352);
            this.gridColumn28.HeaderText = ResourceStrings.Get(2219);
            this.gridColumn28.MinimumWidth = Constants.GetInt32(5356);
            this.gridColumn28.Name = ResourceStrings.Get(21411);
            this.gridColumn28.ReadOnly = Constants.GetInt32(5360) != 0;
            this.gridColumn28.Visible = Constants.GetInt32(5364) != 0;
            // eForm4
            this.AutoScaleDimensions = new System.Drawing.SizeF(Constants.GetSingle(5368), Constants.GetSingle(5372));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)Constants.GetInt32(5376);
            this.ClientSize = new System.Drawing.Size(Constants.GetInt32(5380), Constants.GetInt32(5384));
            this.Controls.Add(this.contentLayout);
            this.Controls.Add(this.navigationPane);
            this.DoubleBuffered = Constants.GetInt32(5388) != 0;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(ResourceStrings.Get(5134))));
            this.Name = ResourceStrings.Get(7689);
            this.Tag = ResourceStrings.Get(21466);
            this.Text = ResourceStrings.Get(21475);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.navigationPane.ResumeLayout(Constants.GetInt32(5392) != 0);
            this.navigationPanePanel.ResumeLayout(Constants.GetInt32(5396) != 0);
            this.rootLayout.ResumeLayout(Constants.GetInt32(5400) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.resultGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterGrid)).EndInit();
            this.browserPanel.ResumeLayout(Constants.GetInt32(5404) != 0);
            this.contentLayout.ResumeLayout(Constants.GetInt32(5408) != 0);
            this.ResumeLayout(Constants.GetInt32(5412) != 0);
            this.PerformLayout();
        }
    }
}

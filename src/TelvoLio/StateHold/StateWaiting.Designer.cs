using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using PdfExport;

namespace TelvoLio.StateHold
{
	public partial class StateWaiting : OfficeForm
	{
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle cell1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cell2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cell3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StateWaiting));
            this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panel = new DevComponents.DotNetBar.PanelEx();
            this.statusLabel = new DevComponents.DotNetBar.LabelX();
            this.intervalLabel = new DevComponents.DotNetBar.LabelX();
            this.intervalTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.intervalSlider = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderLabel = new DevComponents.DotNetBar.LabelX();
            this.enableSwitch = new DevComponents.DotNetBar.Controls.SwitchButton();
            this.progress = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.actionButton = new DevComponents.DotNetBar.ButtonX();
            this.grid = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.gridMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExport = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuClear = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonLayout = new System.Windows.Forms.TableLayoutPanel();
            this.closeButton = new DevComponents.DotNetBar.ButtonX();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.categoryColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.titleColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.linkColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remarkColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bodyBox = new TelvoLio.Controls.MarkTextBox();
            this.footerBox = new TelvoLio.Controls.MarkTextBox();
            this.firstInputBox = new TelvoLio.Controls.MarkTextBox();
            this.idColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sizeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pathColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.noteColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ownerColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.countColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.priorityColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.layoutPanel.SuspendLayout();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.gridMenu.SuspendLayout();
            this.buttonLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutPanel
            // 
            this.layoutPanel.ColumnCount = ResourceBlob.ReadInt32(10288);
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((SizeType)ResourceBlob.ReadInt32(10292), ResourceBlob.ReadSingle(10296)));
            this.layoutPanel.Controls.Add(this.panel, ResourceBlob.ReadInt32(10300), ResourceBlob.ReadInt32(10304));
            this.layoutPanel.Controls.Add(this.grid, ResourceBlob.ReadInt32(10308), ResourceBlob.ReadInt32(10312));
            this.layoutPanel.Controls.Add(this.buttonLayout, ResourceBlob.ReadInt32(10316), ResourceBlob.ReadInt32(10320));
            this.layoutPanel.Dock = (DockStyle)ResourceBlob.ReadInt32(10324);
            this.layoutPanel.Location = new Point(ResourceBlob.ReadInt32(10328), ResourceBlob.ReadInt32(10332));
            this.layoutPanel.Name = StringTable.GetString(34906);
            this.layoutPanel.RowCount = ResourceBlob.ReadInt32(10336);
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle((SizeType)ResourceBlob.ReadInt32(10340), ResourceBlob.ReadSingle(10344)));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle((SizeType)ResourceBlob.ReadInt32(10348), ResourceBlob.ReadSingle(10352)));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle((SizeType)ResourceBlob.ReadInt32(10356), ResourceBlob.ReadSingle(10360)));
            this.layoutPanel.Size = new Size(ResourceBlob.ReadInt32(10364), ResourceBlob.ReadInt32(10368));
            this.layoutPanel.TabIndex = ResourceBlob.ReadInt32(10372);
            // 
            // panel
            // 
            this.panel.CanvasColor = SystemColors.Control;
            this.panel.ColorSchemeStyle = (eDotNetBarStyle)ResourceBlob.ReadInt32(10376);
            this.panel.Controls.Add(this.statusLabel);
            this.panel.Controls.Add(this.intervalLabel);
            this.panel.Controls.Add(this.intervalTextBox);
            this.panel.Controls.Add(this.intervalSlider);
            this.panel.Controls.Add(this.sliderLabel);
            this.panel.Controls.Add(this.enableSwitch);
            this.panel.Controls.Add(this.progress);
            this.panel.Controls.Add(this.actionButton);
            this.panel.DisabledBackColor = Color.Empty;
            this.panel.Dock = (DockStyle)ResourceBlob.ReadInt32(10380);
            this.panel.Location = new Point(ResourceBlob.ReadInt32(10384), ResourceBlob.ReadInt32(10388));
            this.panel.Margin = new System.Windows.Forms.Padding(ResourceBlob.ReadInt32(10392), ResourceBlob.ReadInt32(10396), ResourceBlob.ReadInt32(10400), ResourceBlob.ReadInt32(10404));
            this.panel.Name = StringTable.GetString(34947);
            this.panel.Size = new Size(ResourceBlob.ReadInt32(10408), ResourceBlob.ReadInt32(10412));
            this.panel.Style.Alignment = (StringAlignment)ResourceBlob.ReadInt32(10416);
            this.panel.Style.BackColor1.Color = Color.FromArgb(ResourceBlob.ReadInt32(10420), ResourceBlob.ReadInt32(10424), ResourceBlob.ReadInt32(10428));
            this.panel.Style.BackColor2.Color = Color.FromArgb(ResourceBlob.ReadInt32(10432), ResourceBlob.ReadInt32(10436), ResourceBlob.ReadInt32(10440));
            this.panel.Style.Border = (eBorderType)ResourceBlob.ReadInt32(10444);
            this.panel.Style.BorderColor.ColorSchemePart = (eColorSchemePart)ResourceBlob.ReadInt32(10448);
            this.panel.Style.ForeColor.ColorSchemePart = (eColorSchemePart)ResourceBlob.ReadInt32(10452);
            this.panel.Style.GradientAngle = ResourceBlob.ReadInt32(10456);
            this.panel.TabIndex = ResourceBlob.ReadInt32(10460);
            // 
            // statusLabel
            // 
            this.statusLabel.Anchor = (AnchorStyles)ResourceBlob.ReadInt32(10464);
            this.statusLabel.AutoSize = ResourceBlob.ReadInt32(10468) != 0;
            this.statusLabel.BackgroundStyle.CornerType = (eCornerType)ResourceBlob.ReadInt32(10472);
            this.statusLabel.ForeColor = Color.Black;
            this.statusLabel.Location = new Point(ResourceBlob.ReadInt32(10476), ResourceBlob.ReadInt32(10480));
            this.statusLabel.Name = StringTable.GetString(34972);
            this.statusLabel.Size = new Size(ResourceBlob.ReadInt32(10484), ResourceBlob.ReadInt32(10488));
            this.statusLabel.TabIndex = ResourceBlob.ReadInt32(10492);
            this.statusLabel.Text = StringTable.GetString(34987);
            // 
            // intervalLabel
            // 
            this.intervalLabel.Anchor = (AnchorStyles)ResourceBlob.ReadInt32(10496);
            this.intervalLabel.AutoSize = ResourceBlob.ReadInt32(10500) != 0;
            this.intervalLabel.BackgroundStyle.CornerType = (eCornerType)ResourceBlob.ReadInt32(10504);
            this.intervalLabel.ForeColor = Color.Black;
            this.intervalLabel.Location = new Point(ResourceBlob.ReadInt32(10508), ResourceBlob.ReadInt32(10512));
            this.intervalLabel.Name = StringTable.GetString(34992);
            this.intervalLabel.Size = new Size(ResourceBlob.ReadInt32(10516), ResourceBlob.ReadInt32(10520));
            this.intervalLabel.TabIndex = ResourceBlob.ReadInt32(10524);
            this.intervalLabel.Text = StringTable.GetString(35007);
            // 
            // intervalTextBox
            // 
            this.intervalTextBox.Anchor = (AnchorStyles)ResourceBlob.ReadInt32(10528);
            this.intervalTextBox.Border.Class = StringTable.GetString(35022);
            this.intervalTextBox.Border.CornerType = (eCornerType)ResourceBlob.ReadInt32(10532);
            this.intervalTextBox.Location = new Point(ResourceBlob.ReadInt32(10536), ResourceBlob.ReadInt32(10540));
            this.intervalTextBox.Name = StringTable.GetString(35049);
            this.intervalTextBox.PreventEnterBeep = ResourceBlob.ReadInt32(10544) != 0;
            this.intervalTextBox.ReadOnly = ResourceBlob.ReadInt32(10548) != 0;
            this.intervalTextBox.Size = new Size(ResourceBlob.ReadInt32(10552), ResourceBlob.ReadInt32(10556));
            this.intervalTextBox.TabIndex = ResourceBlob.ReadInt32(10560);
            this.intervalTextBox.Text = StringTable.GetString(35078);
            // 
            // intervalSlider
            // 
            this.intervalSlider.Anchor = (AnchorStyles)ResourceBlob.ReadInt32(10564);
            this.intervalSlider.BackgroundStyle.CornerType = (eCornerType)ResourceBlob.ReadInt32(10568);
            this.intervalSlider.LabelWidth = ResourceBlob.ReadInt32(10572);
            this.intervalSlider.Location = new Point(ResourceBlob.ReadInt32(10576), ResourceBlob.ReadInt32(10580));
            this.intervalSlider.Maximum = ResourceBlob.ReadInt32(10584);
            this.intervalSlider.Minimum = ResourceBlob.ReadInt32(10588);
            this.intervalSlider.Name = StringTable.GetString(35083);
            this.intervalSlider.Size = new Size(ResourceBlob.ReadInt32(10592), ResourceBlob.ReadInt32(10596));
            this.intervalSlider.Style = (eDotNetBarStyle)ResourceBlob.ReadInt32(10600);
            this.intervalSlider.TabIndex = ResourceBlob.ReadInt32(10604);
            this.intervalSlider.TrackMarker = ResourceBlob.ReadInt32(10608) != 0;
            this.intervalSlider.Value = ResourceBlob.ReadInt32(10612);
            this.intervalSlider.ValueChanged += new System.EventHandler(this.OnSliderChanged);
            // 
            // sliderLabel
            // 
            this.sliderLabel.Anchor = (AnchorStyles)ResourceBlob.ReadInt32(10616);
            this.sliderLabel.AutoSize = ResourceBlob.ReadInt32(10620) != 0;
            this.sliderLabel.BackgroundStyle.CornerType = (eCornerType)ResourceBlob.ReadInt32(10624);
            this.sliderLabel.ForeColor = Color.Black;
            this.sliderLabel.Location = new Point(ResourceBlob.ReadInt32(10628), ResourceBlob.ReadInt32(10632));
            this.sliderLabel.Name = StringTable.GetString(35112);
            this.sliderLabel.Size = new Size(ResourceBlob.ReadInt32(10636), ResourceBlob.ReadInt32(10640));
            this.sliderLabel.TabIndex = ResourceBlob.ReadInt32(10644);
            this.sliderLabel.Text = StringTable.GetString(35127);
            this.sliderLabel.TextAlignment = (StringAlignment)ResourceBlob.ReadInt32(10648);
            // 
            // enableSwitch
            // 
            this.enableSwitch.Anchor = (AnchorStyles)ResourceBlob.ReadInt32(10652);
            this.enableSwitch.BackgroundStyle.CornerType = (eCornerType)ResourceBlob.ReadInt32(10656);
            this.enableSwitch.Location = new Point(ResourceBlob.ReadInt32(10660), ResourceBlob.ReadInt32(10664));
            this.enableSwitch.Name = StringTable.GetString(35156);
            this.enableSwitch.OffTextColor = Color.DarkGray;
            this.enableSwitch.OnTextColor = Color.Black;
            this.enableSwitch.Size = new Size(ResourceBlob.ReadInt32(10668), ResourceBlob.ReadInt32(10672));
            this.enableSwitch.Style = (eDotNetBarStyle)ResourceBlob.ReadInt32(10676);
            this.enableSwitch.TabIndex = ResourceBlob.ReadInt32(10680);
            this.enableSwitch.ValueFalse = StringTable.GetString(35195);
            this.enableSwitch.ValueObject = StringTable.GetString(35195);
            this.enableSwitch.ValueTrue = StringTable.GetString(19233);
            this.enableSwitch.ValueChanged += new System.EventHandler(this.OnSwitchChanged);
            // 
            // progress
            // 
            this.progress.Anchor = (AnchorStyles)ResourceBlob.ReadInt32(10684);
            this.progress.BackgroundStyle.CornerType = (eCornerType)ResourceBlob.ReadInt32(10688);
            this.progress.Location = new Point(ResourceBlob.ReadInt32(10692), ResourceBlob.ReadInt32(10696));
            this.progress.Maximum = ResourceBlob.ReadInt32(10700);
            this.progress.Name = StringTable.GetString(35206);
            this.progress.ProgressColor = Color.DodgerBlue;
            this.progress.ProgressText = StringTable.GetString(35253);
            this.progress.Size = new Size(ResourceBlob.ReadInt32(10704), ResourceBlob.ReadInt32(10708));
            this.progress.SpokeBorderDark = Color.DodgerBlue;
            this.progress.SpokeBorderLight = Color.DodgerBlue;
            this.progress.Style = (eDotNetBarStyle)ResourceBlob.ReadInt32(10712);
            this.progress.TabIndex = ResourceBlob.ReadInt32(10716);
            this.progress.Value = ResourceBlob.ReadInt32(10720);
            // 
            // actionButton
            // 
            this.actionButton.AccessibleRole = (AccessibleRole)ResourceBlob.ReadInt32(10724);
            this.actionButton.Anchor = (AnchorStyles)ResourceBlob.ReadInt32(10728);
            this.actionButton.ColorTable = (eButtonColor)ResourceBlob.ReadInt32(10732);
            this.actionButton.Location = new Point(ResourceBlob.ReadInt32(10736), ResourceBlob.ReadInt32(10740));
            this.actionButton.Name = StringTable.GetString(35260);
            this.actionButton.Size = new Size(ResourceBlob.ReadInt32(10744), ResourceBlob.ReadInt32(10748));
            this.actionButton.Style = (eDotNetBarStyle)ResourceBlob.ReadInt32(10752);
            this.actionButton.TabIndex = ResourceBlob.ReadInt32(10756);
            this.actionButton.Text = StringTable.GetString(35295);
            this.actionButton.Visible = ResourceBlob.ReadInt32(10760) != 0;
            this.actionButton.Click += new System.EventHandler(this.OnAutoRefreshTick);
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = ResourceBlob.ReadInt32(10764) != 0;
            this.grid.AllowUserToDeleteRows = ResourceBlob.ReadInt32(10768) != 0;
            this.grid.BackgroundColor = Color.White;
            cell1.Alignment = (DataGridViewContentAlignment)ResourceBlob.ReadInt32(10772);
            cell1.BackColor = SystemColors.Control;
            cell1.Font = new Font(StringTable.GetString(35334), ResourceBlob.ReadSingle(10776), (FontStyle)ResourceBlob.ReadInt32(10780), (GraphicsUnit)ResourceBlob.ReadInt32(10784), (byte)ResourceBlob.ReadInt32(10788));
            cell1.ForeColor = SystemColors.ControlText;
            cell1.SelectionBackColor = SystemColors.Highlight;
            cell1.SelectionForeColor = SystemColors.ControlText;
            cell1.WrapMode = (DataGridViewTriState)ResourceBlob.ReadInt32(10792);
            this.grid.ColumnHeadersDefaultCellStyle = cell1;
            this.grid.ColumnHeadersHeightSizeMode = (DataGridViewColumnHeadersHeightSizeMode)ResourceBlob.ReadInt32(10796);
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idColumn,
            this.nameColumn,
            this.statusColumn,
            this.dateColumn,
            this.timeColumn,
            this.userColumn,
            this.typeColumn,
            this.sizeColumn,
            this.pathColumn,
            this.noteColumn,
            this.ownerColumn,
            this.countColumn,
            this.priorityColumn});
            this.grid.ContextMenuStrip = this.gridMenu;
            cell2.Alignment = (DataGridViewContentAlignment)ResourceBlob.ReadInt32(10856);
            cell2.BackColor = SystemColors.Window;
            cell2.Font = new Font(StringTable.GetString(35334), ResourceBlob.ReadSingle(10860), (FontStyle)ResourceBlob.ReadInt32(10864), (GraphicsUnit)ResourceBlob.ReadInt32(10868), (byte)ResourceBlob.ReadInt32(10872));
            cell2.ForeColor = SystemColors.ControlText;
            cell2.SelectionBackColor = SystemColors.Highlight;
            cell2.SelectionForeColor = SystemColors.ControlText;
            cell2.WrapMode = (DataGridViewTriState)ResourceBlob.ReadInt32(10876);
            this.grid.DefaultCellStyle = cell2;
            this.grid.Dock = (DockStyle)ResourceBlob.ReadInt32(10880);
            this.grid.EnableHeadersVisualStyles = ResourceBlob.ReadInt32(10884) != 0;
            this.grid.GridColor = Color.FromArgb(ResourceBlob.ReadInt32(10888), ResourceBlob.ReadInt32(10892), ResourceBlob.ReadInt32(10896));
            this.grid.HighlightSelectedColumnHeaders = ResourceBlob.ReadInt32(10900) != 0;
            this.grid.Location = new Point(ResourceBlob.ReadInt32(10904), ResourceBlob.ReadInt32(10908));
            this.grid.MultiSelect = ResourceBlob.ReadInt32(10912) != 0;
            this.grid.Name = StringTable.GetString(35349);
            this.grid.ReadOnly = ResourceBlob.ReadInt32(10916) != 0;
            cell3.Alignment = (DataGridViewContentAlignment)ResourceBlob.ReadInt32(10920);
            cell3.BackColor = SystemColors.Control;
            cell3.Font = new Font(StringTable.GetString(35388), ResourceBlob.ReadSingle(10924), (FontStyle)ResourceBlob.ReadInt32(10928), (GraphicsUnit)ResourceBlob.ReadInt32(10932), (byte)ResourceBlob.ReadInt32(10936));
            cell3.ForeColor = SystemColors.ControlText;
            cell3.SelectionBackColor = SystemColors.Highlight;
            cell3.SelectionForeColor = SystemColors.ControlText;
            cell3.WrapMode = (DataGridViewTriState)ResourceBlob.ReadInt32(10940);
            this.grid.RowHeadersDefaultCellStyle = cell3;
            this.grid.RowHeadersVisible = ResourceBlob.ReadInt32(10944) != 0;
            this.grid.SelectionMode = (DataGridViewSelectionMode)ResourceBlob.ReadInt32(10948);
            this.grid.Size = new Size(ResourceBlob.ReadInt32(10952), ResourceBlob.ReadInt32(10956));
            this.grid.TabIndex = ResourceBlob.ReadInt32(10960);
            this.grid.UseCustomBackgroundColor = ResourceBlob.ReadInt32(10964) != 0;
            this.grid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnGridMouseDown);
            // 
            // gridMenu
            // 
            this.gridMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCopy,
            this.menuPaste,
            this.menuDelete,
            this.menuExport,
            this.menuSeparator2,
            this.menuRefresh,
            this.menuSeparator1,
            this.menuClear});
            this.gridMenu.Name = StringTable.GetString(35429);
            this.gridMenu.Size = new Size(ResourceBlob.ReadInt32(11004), ResourceBlob.ReadInt32(11008));
            // 
            // menuCopy
            // 
            this.menuCopy.Image = (Image)resources.GetObject(StringTable.GetString(35486));
            this.menuCopy.Name = StringTable.GetString(35547);
            this.menuCopy.Size = new Size(ResourceBlob.ReadInt32(11012), ResourceBlob.ReadInt32(11016));
            this.menuCopy.Text = StringTable.GetString(31210);
            this.menuCopy.Click += new System.EventHandler(this.ProcessTransfer);
            // 
            // menuPaste
            // 
            this.menuPaste.Image = (Image)resources.GetObject(StringTable.GetString(35596));
            this.menuPaste.Name = StringTable.GetString(35655);
            this.menuPaste.Size = new Size(ResourceBlob.ReadInt32(11020), ResourceBlob.ReadInt32(11024));
            this.menuPaste.Text = StringTable.GetString(25438);
            this.menuPaste.Click += new System.EventHandler(this.ProcessTransferWithPrompt);
            // 
            // menuDelete
            // 
            this.menuDelete.Image = (Image)resources.GetObject(StringTable.GetString(35702));
            this.menuDelete.Name = StringTable.GetString(35769);
            this.menuDelete.Size = new Size(ResourceBlob.ReadInt32(11028), ResourceBlob.ReadInt32(11032));
            this.menuDelete.Text = StringTable.GetString(35824);
            this.menuDelete.Click += new System.EventHandler(this.HandleGridChanged);
            // 
            // menuExport
            // 
            this.menuExport.Image = (Image)resources.GetObject(StringTable.GetString(35869));
            this.menuExport.Name = StringTable.GetString(35932);
            this.menuExport.Size = new Size(ResourceBlob.ReadInt32(11036), ResourceBlob.ReadInt32(11040));
            this.menuExport.Text = StringTable.GetString(35983);
            this.menuExport.Click += new System.EventHandler(this.HandleSaveClick);
            // 
            // menuSeparator2
            // 
            this.menuSeparator2.Name = StringTable.GetString(36002);
            this.menuSeparator2.Size = new Size(ResourceBlob.ReadInt32(11044), ResourceBlob.ReadInt32(11048));
            // 
            // menuRefresh
            // 
            this.menuRefresh.Image = (Image)resources.GetObject(StringTable.GetString(36041));
            this.menuRefresh.Name = StringTable.GetString(36112);
            this.menuRefresh.Size = new Size(ResourceBlob.ReadInt32(11052), ResourceBlob.ReadInt32(11056));
            this.menuRefresh.Text = StringTable.GetString(36171);
            this.menuRefresh.Click += new System.EventHandler(this.ShowStatusAlert);
            // 
            // menuSeparator1
            // 
            this.menuSeparator1.Name = StringTable.GetString(36200);
            this.menuSeparator1.Size = new Size(ResourceBlob.ReadInt32(11060), ResourceBlob.ReadInt32(11064));
            // 
            // menuClear
            // 
            this.menuClear.Image = (Image)resources.GetObject(StringTable.GetString(36239));
            this.menuClear.Name = StringTable.GetString(36322);
            this.menuClear.Size = new Size(ResourceBlob.ReadInt32(11068), ResourceBlob.ReadInt32(11072));
            this.menuClear.Text = StringTable.GetString(36393);
            this.menuClear.Click += new System.EventHandler(this.HandleDeleteClick);
            // 
            // buttonLayout
            // 
            this.buttonLayout.ColumnCount = ResourceBlob.ReadInt32(11076);
            this.buttonLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((SizeType)ResourceBlob.ReadInt32(11080), ResourceBlob.ReadSingle(11084)));
            this.buttonLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((SizeType)ResourceBlob.ReadInt32(11088), ResourceBlob.ReadSingle(11092)));
            this.buttonLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((SizeType)ResourceBlob.ReadInt32(11096), ResourceBlob.ReadSingle(11100)));
            this.buttonLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((SizeType)ResourceBlob.ReadInt32(11104), ResourceBlob.ReadSingle(11108)));
            this.buttonLayout.Controls.Add(this.bodyBox, ResourceBlob.ReadInt32(11112), ResourceBlob.ReadInt32(11116));
            this.buttonLayout.Controls.Add(this.footerBox, ResourceBlob.ReadInt32(11120), ResourceBlob.ReadInt32(11124));
            this.buttonLayout.Controls.Add(this.firstInputBox, ResourceBlob.ReadInt32(11128), ResourceBlob.ReadInt32(11132));
            this.buttonLayout.Controls.Add(this.closeButton, ResourceBlob.ReadInt32(11136), ResourceBlob.ReadInt32(11140));
            this.buttonLayout.Dock = (DockStyle)ResourceBlob.ReadInt32(11144);
            this.buttonLayout.Location = new Point(ResourceBlob.ReadInt32(11148), ResourceBlob.ReadInt32(11152));
            this.buttonLayout.Margin = new System.Windows.Forms.Padding(ResourceBlob.ReadInt32(11156), ResourceBlob.ReadInt32(11160), ResourceBlob.ReadInt32(11164), ResourceBlob.ReadInt32(11168));
            this.buttonLayout.Name = StringTable.GetString(36436);
            this.buttonLayout.RowCount = ResourceBlob.ReadInt32(11172);
            this.buttonLayout.RowStyles.Add(new System.Windows.Forms.RowStyle((SizeType)ResourceBlob.ReadInt32(11176), ResourceBlob.ReadSingle(11180)));
            this.buttonLayout.Size = new Size(ResourceBlob.ReadInt32(11184), ResourceBlob.ReadInt32(11188));
            this.buttonLayout.TabIndex = ResourceBlob.ReadInt32(11192);
            // 
            // closeButton
            // 
            this.closeButton.AccessibleRole = (AccessibleRole)ResourceBlob.ReadInt32(11196);
            this.closeButton.ColorTable = (eButtonColor)ResourceBlob.ReadInt32(11200);
            this.closeButton.Dock = (DockStyle)ResourceBlob.ReadInt32(11204);
            this.closeButton.Location = new Point(ResourceBlob.ReadInt32(11208), ResourceBlob.ReadInt32(11212));
            this.closeButton.Margin = new System.Windows.Forms.Padding(ResourceBlob.ReadInt32(11216));
            this.closeButton.Name = StringTable.GetString(36481);
            this.closeButton.Size = new Size(ResourceBlob.ReadInt32(11220), ResourceBlob.ReadInt32(11224));
            this.closeButton.Style = (eDotNetBarStyle)ResourceBlob.ReadInt32(11228);
            this.closeButton.TabIndex = ResourceBlob.ReadInt32(11232);
            this.closeButton.Text = StringTable.GetString(36518);
            this.closeButton.Click += new System.EventHandler(this.ResetEntries);
            // 
            // refreshTimer
            // 
            this.refreshTimer.Interval = ResourceBlob.ReadInt32(11236);
            this.refreshTimer.Tick += new System.EventHandler(this.OnTimerTick);
            // 
            // categoryColumn
            // 
            this.categoryColumn.DataPropertyName = StringTable.GetString(2219);
            this.categoryColumn.HeaderText = StringTable.GetString(36543);
            this.categoryColumn.Name = StringTable.GetString(36558);
            this.categoryColumn.Visible = ResourceBlob.ReadInt32(11240) != 0;
            // 
            // groupColumn
            // 
            this.groupColumn.AutoSizeMode = (DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(11244);
            this.groupColumn.ContextMenuStrip = this.gridMenu;
            this.groupColumn.DataPropertyName = StringTable.GetString(20879);
            this.groupColumn.HeaderText = StringTable.GetString(36611);
            this.groupColumn.MinimumWidth = ResourceBlob.ReadInt32(11248);
            this.groupColumn.Name = StringTable.GetString(36630);
            // 
            // codeColumn
            // 
            this.codeColumn.AutoSizeMode = (DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(11252);
            this.codeColumn.ContextMenuStrip = this.gridMenu;
            this.codeColumn.DataPropertyName = StringTable.GetString(20839);
            this.codeColumn.HeaderText = StringTable.GetString(36683);
            this.codeColumn.MinimumWidth = ResourceBlob.ReadInt32(11256);
            this.codeColumn.Name = StringTable.GetString(36704);
            // 
            // titleColumn
            // 
            this.titleColumn.AutoSizeMode = (DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(11260);
            this.titleColumn.ContextMenuStrip = this.gridMenu;
            this.titleColumn.DataPropertyName = StringTable.GetString(20858);
            this.titleColumn.HeaderText = StringTable.GetString(36757);
            this.titleColumn.MinimumWidth = ResourceBlob.ReadInt32(11264);
            this.titleColumn.Name = StringTable.GetString(36780);
            // 
            // linkColumn
            // 
            this.linkColumn.ContextMenuStrip = this.gridMenu;
            this.linkColumn.DataPropertyName = StringTable.GetString(36833);
            this.linkColumn.HeaderText = StringTable.GetString(36856);
            this.linkColumn.MinimumWidth = ResourceBlob.ReadInt32(11268);
            this.linkColumn.Name = StringTable.GetString(36879);
            this.linkColumn.Width = ResourceBlob.ReadInt32(11272);
            // 
            // remarkColumn
            // 
            this.remarkColumn.DataPropertyName = StringTable.GetString(36932);
            this.remarkColumn.HeaderText = StringTable.GetString(36953);
            this.remarkColumn.Name = StringTable.GetString(36966);
            this.remarkColumn.Visible = ResourceBlob.ReadInt32(11276) != 0;
            // 
            // bodyBox
            // 
            this.bodyBox.Border.Class = StringTable.GetString(35022);
            this.bodyBox.Border.CornerType = (eCornerType)ResourceBlob.ReadInt32(11280);
            this.bodyBox.ButtonCustom.Symbol = StringTable.GetString(11468);
            this.bodyBox.ButtonCustom.Visible = ResourceBlob.ReadInt32(11284) != 0;
            this.bodyBox.ControlType = (TelvoLio.Controls.ControlTypeEnum)ResourceBlob.ReadInt32(11288);
            this.bodyBox.Dock = (DockStyle)ResourceBlob.ReadInt32(11292);
            this.bodyBox.FocusHighlightEnabled = ResourceBlob.ReadInt32(11296) != 0;
            this.bodyBox.Location = new Point(ResourceBlob.ReadInt32(11300), ResourceBlob.ReadInt32(11304));
            this.bodyBox.Margin = new System.Windows.Forms.Padding(ResourceBlob.ReadInt32(11308));
            this.bodyBox.Name = StringTable.GetString(37019);
            this.bodyBox.PreventEnterBeep = ResourceBlob.ReadInt32(11312) != 0;
            this.bodyBox.Size = new Size(ResourceBlob.ReadInt32(11316), ResourceBlob.ReadInt32(11320));
            this.bodyBox.TabIndex = ResourceBlob.ReadInt32(11324);
            this.bodyBox.WatermarkText = StringTable.GetString(37062);
            this.bodyBox.MarkText = (TelvoLio.Controls.MarkTextEnum)ResourceBlob.ReadInt32(11328);
            this.bodyBox.ButtonCustomClick += new System.EventHandler(this.ClearTextBox);
            this.bodyBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleEntryKeyDown);
            // 
            // footerBox
            // 
            this.footerBox.Border.Class = StringTable.GetString(35022);
            this.footerBox.Border.CornerType = (eCornerType)ResourceBlob.ReadInt32(11332);
            this.footerBox.ButtonCustom.Symbol = StringTable.GetString(11468);
            this.footerBox.ButtonCustom.Visible = ResourceBlob.ReadInt32(11336) != 0;
            this.footerBox.ControlType = (TelvoLio.Controls.ControlTypeEnum)ResourceBlob.ReadInt32(11340);
            this.footerBox.Dock = (DockStyle)ResourceBlob.ReadInt32(11344);
            this.footerBox.FocusHighlightEnabled = ResourceBlob.ReadInt32(11348) != 0;
            this.footerBox.Location = new Point(ResourceBlob.ReadInt32(11352), ResourceBlob.ReadInt32(11356));
            this.footerBox.Margin = new System.Windows.Forms.Padding(ResourceBlob.ReadInt32(11360));
            this.footerBox.Name = StringTable.GetString(37155);
            this.footerBox.PreventEnterBeep = ResourceBlob.ReadInt32(11364) != 0;
            this.footerBox.Size = new Size(ResourceBlob.ReadInt32(11368), ResourceBlob.ReadInt32(11372));
            this.footerBox.TabIndex = ResourceBlob.ReadInt32(11376);
            this.footerBox.WatermarkText = StringTable.GetString(37062);
            this.footerBox.MarkText = (TelvoLio.Controls.MarkTextEnum)ResourceBlob.ReadInt32(11380);
            this.footerBox.ButtonCustomClick += new System.EventHandler(this.ClearTextBox);
            this.footerBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleEntryKeyDown);
            // 
            // firstInputBox
            // 
            this.firstInputBox.Border.Class = StringTable.GetString(35022);
            this.firstInputBox.Border.CornerType = (eCornerType)ResourceBlob.ReadInt32(11384);
            this.firstInputBox.ButtonCustom.Symbol = StringTable.GetString(11468);
            this.firstInputBox.ButtonCustom.Visible = ResourceBlob.ReadInt32(11388) != 0;
            this.firstInputBox.ControlType = (TelvoLio.Controls.ControlTypeEnum)ResourceBlob.ReadInt32(11392);
            this.firstInputBox.Dock = (DockStyle)ResourceBlob.ReadInt32(11396);
            this.firstInputBox.FocusHighlightEnabled = ResourceBlob.ReadInt32(11400) != 0;
            this.firstInputBox.Location = new Point(ResourceBlob.ReadInt32(11404), ResourceBlob.ReadInt32(11408));
            this.firstInputBox.Margin = new System.Windows.Forms.Padding(ResourceBlob.ReadInt32(11412));
            this.firstInputBox.Name = StringTable.GetString(37196);
            this.firstInputBox.PreventEnterBeep = ResourceBlob.ReadInt32(11416) != 0;
            this.firstInputBox.Size = new Size(ResourceBlob.ReadInt32(11420), ResourceBlob.ReadInt32(11424));
            this.firstInputBox.TabIndex = ResourceBlob.ReadInt32(11428);
            this.firstInputBox.WatermarkText = StringTable.GetString(37062);
            this.firstInputBox.MarkText = (TelvoLio.Controls.MarkTextEnum)ResourceBlob.ReadInt32(11432);
            this.firstInputBox.ButtonCustomClick += new System.EventHandler(this.ClearTextBox);
            this.firstInputBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleEntryKeyDown);
            // 
            // idColumn
            // 
            this.idColumn.DataPropertyName = StringTable.GetString(2219);
            this.idColumn.HeaderText = StringTable.GetString(36543);
            this.idColumn.Name = StringTable.GetString(30882);
            this.idColumn.ReadOnly = ResourceBlob.ReadInt32(11436) != 0;
            this.idColumn.Visible = ResourceBlob.ReadInt32(11440) != 0;
            // 
            // nameColumn
            // 
            this.nameColumn.DataPropertyName = StringTable.GetString(1324);
            this.nameColumn.HeaderText = StringTable.GetString(36953);
            this.nameColumn.Name = StringTable.GetString(1324);
            this.nameColumn.ReadOnly = ResourceBlob.ReadInt32(11444) != 0;
            this.nameColumn.Visible = ResourceBlob.ReadInt32(11448) != 0;
            // 
            // statusColumn
            // 
            this.statusColumn.DataPropertyName = StringTable.GetString(37235);
            this.statusColumn.HeaderText = StringTable.GetString(37252);
            this.statusColumn.Name = StringTable.GetString(37235);
            this.statusColumn.ReadOnly = ResourceBlob.ReadInt32(11452) != 0;
            this.statusColumn.Visible = ResourceBlob.ReadInt32(11456) != 0;
            // 
            // dateColumn
            // 
            this.dateColumn.AutoSizeMode = (DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(11460);
            this.dateColumn.DataPropertyName = StringTable.GetString(6693);
            this.dateColumn.FillWeight = ResourceBlob.ReadSingle(11464);
            this.dateColumn.HeaderText = StringTable.GetString(21452);
            this.dateColumn.Name = StringTable.GetString(6693);
            this.dateColumn.ReadOnly = ResourceBlob.ReadInt32(11468) != 0;
            // 
            // timeColumn
            // 
            this.timeColumn.AutoSizeMode = (DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(11472);
            this.timeColumn.ContextMenuStrip = this.gridMenu;
            this.timeColumn.DataPropertyName = StringTable.GetString(20879);
            this.timeColumn.HeaderText = StringTable.GetString(36611);
            this.timeColumn.MinimumWidth = ResourceBlob.ReadInt32(11476);
            this.timeColumn.Name = StringTable.GetString(20879);
            this.timeColumn.ReadOnly = ResourceBlob.ReadInt32(11480) != 0;
            this.timeColumn.Visible = ResourceBlob.ReadInt32(11484) != 0;
            // 
            // userColumn
            // 
            this.userColumn.AutoSizeMode = (DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(11488);
            this.userColumn.ContextMenuStrip = this.gridMenu;
            this.userColumn.DataPropertyName = StringTable.GetString(20839);
            this.userColumn.HeaderText = StringTable.GetString(36683);
            this.userColumn.MinimumWidth = ResourceBlob.ReadInt32(11492);
            this.userColumn.Name = StringTable.GetString(20839);
            this.userColumn.ReadOnly = ResourceBlob.ReadInt32(11496) != 0;
            this.userColumn.Visible = ResourceBlob.ReadInt32(11500) != 0;
            // 
            // typeColumn
            // 
            this.typeColumn.AutoSizeMode = (DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(11504);
            this.typeColumn.ContextMenuStrip = this.gridMenu;
            this.typeColumn.DataPropertyName = StringTable.GetString(20858);
            this.typeColumn.HeaderText = StringTable.GetString(36757);
            this.typeColumn.MinimumWidth = ResourceBlob.ReadInt32(11508);
            this.typeColumn.Name = StringTable.GetString(20858);
            this.typeColumn.ReadOnly = ResourceBlob.ReadInt32(11512) != 0;
            this.typeColumn.Visible = ResourceBlob.ReadInt32(11516) != 0;
            // 
            // sizeColumn
            // 
            this.sizeColumn.DataPropertyName = StringTable.GetString(37269);
            this.sizeColumn.HeaderText = StringTable.GetString(37290);
            this.sizeColumn.Name = StringTable.GetString(37269);
            this.sizeColumn.ReadOnly = ResourceBlob.ReadInt32(11520) != 0;
            this.sizeColumn.Visible = ResourceBlob.ReadInt32(11524) != 0;
            // 
            // pathColumn
            // 
            this.pathColumn.AutoSizeMode = (DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(11528);
            this.pathColumn.ContextMenuStrip = this.gridMenu;
            this.pathColumn.DataPropertyName = StringTable.GetString(36833);
            this.pathColumn.FillWeight = ResourceBlob.ReadSingle(11532);
            this.pathColumn.HeaderText = StringTable.GetString(36856);
            this.pathColumn.MinimumWidth = ResourceBlob.ReadInt32(11536);
            this.pathColumn.Name = StringTable.GetString(36833);
            this.pathColumn.ReadOnly = ResourceBlob.ReadInt32(11540) != 0;
            // 
            // noteColumn
            // 
            this.noteColumn.DataPropertyName = StringTable.GetString(37311);
            this.noteColumn.HeaderText = StringTable.GetString(37326);
            this.noteColumn.Name = StringTable.GetString(37311);
            this.noteColumn.ReadOnly = ResourceBlob.ReadInt32(11544) != 0;
            this.noteColumn.Visible = ResourceBlob.ReadInt32(11548) != 0;
            // 
            // ownerColumn
            // 
            this.ownerColumn.DataPropertyName = StringTable.GetString(37347);
            this.ownerColumn.HeaderText = StringTable.GetString(37362);
            this.ownerColumn.Name = StringTable.GetString(37347);
            this.ownerColumn.ReadOnly = ResourceBlob.ReadInt32(11552) != 0;
            this.ownerColumn.Visible = ResourceBlob.ReadInt32(11556) != 0;
            // 
            // countColumn
            // 
            this.countColumn.DataPropertyName = StringTable.GetString(37383);
            this.countColumn.HeaderText = StringTable.GetString(37398);
            this.countColumn.Name = StringTable.GetString(37383);
            this.countColumn.ReadOnly = ResourceBlob.ReadInt32(11560) != 0;
            this.countColumn.Visible = ResourceBlob.ReadInt32(11564) != 0;
            // 
            // priorityColumn
            // 
            this.priorityColumn.DataPropertyName = StringTable.GetString(37423);
            this.priorityColumn.HeaderText = StringTable.GetString(37442);
            this.priorityColumn.Name = StringTable.GetString(37423);
            this.priorityColumn.ReadOnly = ResourceBlob.ReadInt32(11568) != 0;
            this.priorityColumn.Visible = ResourceBlob.ReadInt32(11572) != 0;
            // 
            // StateWaiting
            // 
            this.ClientSize = new Size(ResourceBlob.ReadInt32(11576), ResourceBlob.ReadInt32(11580));
            this.Controls.Add(this.layoutPanel);
            this.DoubleBuffered = ResourceBlob.ReadInt32(11584) != 0;
            this.Icon = (Icon)resources.GetObject(StringTable.GetString(37477));
            this.Name = StringTable.GetString(37498);
            this.Tag = StringTable.GetString(37523);
            this.Text = StringTable.GetString(37542);
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.Shown += new System.EventHandler(this.OnRefreshClick);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.layoutPanel.ResumeLayout(ResourceBlob.ReadInt32(11588) != 0);
            this.panel.ResumeLayout(ResourceBlob.ReadInt32(11592) != 0);
            this.panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.gridMenu.ResumeLayout(ResourceBlob.ReadInt32(11596) != 0);
            this.buttonLayout.ResumeLayout(ResourceBlob.ReadInt32(11600) != 0);
            this.ResumeLayout(ResourceBlob.ReadInt32(11604) != 0);
        }
	}
}

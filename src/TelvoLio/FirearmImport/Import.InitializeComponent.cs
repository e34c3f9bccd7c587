/*
 * Builds the import form's three docked panels, grid, buttons, labels and tooltips, and wires
 * their event handlers.
 */
using Singletons;

namespace TelvoLio.FirearmImport
{
    public partial class Import : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Every numeric and text property comes from IntConstants or StringResources lookups.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Import));
            this.filePathBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.browseButton = new DevComponents.DotNetBar.ButtonX();
            this.statusLabel = new DevComponents.DotNetBar.LabelX();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.importGrid = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.importButton = new DevComponents.DotNetBar.ButtonX();
            this.countLabel = new DevComponents.DotNetBar.LabelX();
            this.topPanel = new DevComponents.DotNetBar.PanelEx();
            this.closeButton = new DevComponents.DotNetBar.ButtonX();
            this.pathTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cancelButton = new DevComponents.DotNetBar.ButtonX();
            this.middlePanel = new DevComponents.DotNetBar.PanelEx();
            this.clearButton = new DevComponents.DotNetBar.ButtonX();
            this.headerLabel = new DevComponents.DotNetBar.LabelX();
            this.modelLabel = new DevComponents.DotNetBar.LabelX();
            this.typeLabel = new DevComponents.DotNetBar.LabelX();
            this.nameLabel = new DevComponents.DotNetBar.LabelX();
            this.detailLabel = new DevComponents.DotNetBar.LabelX();
            this.noteLabel = new DevComponents.DotNetBar.LabelX();
            this.hintLabel = new DevComponents.DotNetBar.LabelX();
            this.fileLabel = new DevComponents.DotNetBar.LabelX();
            this.bottomPanel = new DevComponents.DotNetBar.PanelEx();
            this.validationHighlighter = new DevComponents.DotNetBar.Validator.Highlighter();
            this.tooltip = new DevComponents.DotNetBar.SuperTooltip();
            ((System.ComponentModel.ISupportInitialize)(this.importGrid)).BeginInit();
            this.topPanel.SuspendLayout();
            this.middlePanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // filePathBox
            // 
            this.filePathBox.Border.Class = StringResources.GetString(184519);
            this.filePathBox.Border.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetFlag(53884);
            this.validationHighlighter.SetHighlightOnFocus(this.filePathBox, IntConstants.GetFlag(53888) != 0);
            this.filePathBox.Location = new System.Drawing.Point(IntConstants.GetFlag(53892), IntConstants.GetFlag(53896));
            this.filePathBox.Name = StringResources.GetString(246478);
            this.filePathBox.Size = new System.Drawing.Size(IntConstants.GetFlag(53900), IntConstants.GetFlag(53904));
            this.filePathBox.TabIndex = IntConstants.GetFlag(53908);
            // 
            // browseButton
            // 
            this.browseButton.AccessibleRole = (System.Windows.Forms.AccessibleRole)IntConstants.GetFlag(53912);
            this.browseButton.ColorTable = (DevComponents.DotNetBar.eButtonColor)IntConstants.GetFlag(53916);
            this.browseButton.Location = new System.Drawing.Point(IntConstants.GetFlag(53920), IntConstants.GetFlag(53924));
            this.browseButton.Name = StringResources.GetString(246511);
            this.browseButton.Size = new System.Drawing.Size(IntConstants.GetFlag(53928), IntConstants.GetFlag(53932));
            this.browseButton.Style = (DevComponents.DotNetBar.eDotNetBarStyle)IntConstants.GetFlag(53936);
            this.tooltip.SetSuperTooltip(this.browseButton, new DevComponents.DotNetBar.SuperTooltipInfo(StringResources.GetString(246544), "", StringResources.GetString(246585), (System.Drawing.Image)resources.GetObject(StringResources.GetString(246987)), null, (DevComponents.DotNetBar.eTooltipColor)IntConstants.GetFlag(53940), IntConstants.GetFlag(53944) != 0, IntConstants.GetFlag(53948) != 0, new System.Drawing.Size(IntConstants.GetFlag(53952), IntConstants.GetFlag(53956))));
            this.browseButton.TabIndex = IntConstants.GetFlag(53960);
            this.browseButton.Text = StringResources.GetString(247046);
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = IntConstants.GetFlag(53964) != 0;
            this.statusLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetFlag(53968);
            this.statusLabel.Location = new System.Drawing.Point(IntConstants.GetFlag(53972), IntConstants.GetFlag(53976));
            this.statusLabel.Name = StringResources.GetString(133379);
            this.statusLabel.Size = new System.Drawing.Size(IntConstants.GetFlag(53980), IntConstants.GetFlag(53984));
            this.statusLabel.TabIndex = IntConstants.GetFlag(53988);
            this.statusLabel.Text = StringResources.GetString(247067);
            this.statusLabel.TextAlignment = (System.Drawing.StringAlignment)IntConstants.GetFlag(53992);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = StringResources.GetString(227586);
            // 
            // importGrid
            // 
            this.importGrid.AllowUserToAddRows = IntConstants.GetFlag(53996) != 0;
            this.importGrid.AutoSizeColumnsMode = (System.Windows.Forms.DataGridViewAutoSizeColumnsMode)IntConstants.GetFlag(54000);
            this.importGrid.BackgroundColor = InstanceHolder0716.Invoke();
            headerStyle.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)IntConstants.GetFlag(54004);
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font(StringResources.GetString(132906), IntConstants.GetFloat(54008), (System.Drawing.FontStyle)IntConstants.GetFlag(54012), (System.Drawing.GraphicsUnit)IntConstants.GetFlag(54016), (byte)IntConstants.GetFlag(54020));
            headerStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            headerStyle.WrapMode = (System.Windows.Forms.DataGridViewTriState)IntConstants.GetFlag(54024);
            this.importGrid.ColumnHeadersDefaultCellStyle = headerStyle;
            this.importGrid.ColumnHeadersHeightSizeMode = (System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode)IntConstants.GetFlag(54028);
            cellStyle.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)IntConstants.GetFlag(54032);
            cellStyle.BackColor = System.Drawing.SystemColors.Window;
            cellStyle.Font = new System.Drawing.Font(StringResources.GetString(132906), IntConstants.GetFloat(54036), (System.Drawing.FontStyle)IntConstants.GetFlag(54040), (System.Drawing.GraphicsUnit)IntConstants.GetFlag(54044), (byte)IntConstants.GetFlag(54048));
            cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            cellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            cellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            cellStyle.WrapMode = (System.Windows.Forms.DataGridViewTriState)IntConstants.GetFlag(54052);
            this.importGrid.DefaultCellStyle = cellStyle;
            this.importGrid.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetFlag(54056);
            this.importGrid.EditMode = (System.Windows.Forms.DataGridViewEditMode)IntConstants.GetFlag(54060);
            this.importGrid.EnableHeadersVisualStyles = IntConstants.GetFlag(54064) != 0;
            this.importGrid.GridColor = System.Drawing.Color.FromArgb(IntConstants.GetFlag(54068), IntConstants.GetFlag(54072), IntConstants.GetFlag(54076));
            this.importGrid.HighlightSelectedColumnHeaders = IntConstants.GetFlag(54080) != 0;
            this.importGrid.Location = new System.Drawing.Point(IntConstants.GetFlag(54084), IntConstants.GetFlag(54088));
            this.importGrid.Name = StringResources.GetString(247124);
            rowHeaderStyle.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)IntConstants.GetFlag(54092);
            rowHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderStyle.Font = new System.Drawing.Font(StringResources.GetString(132906), IntConstants.GetFloat(54096), (System.Drawing.FontStyle)IntConstants.GetFlag(54100), (System.Drawing.GraphicsUnit)IntConstants.GetFlag(54104), (byte)IntConstants.GetFlag(54108));
            rowHeaderStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            rowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            rowHeaderStyle.WrapMode = (System.Windows.Forms.DataGridViewTriState)IntConstants.GetFlag(54112);
            this.importGrid.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.importGrid.Size = new System.Drawing.Size(IntConstants.GetFlag(54116), IntConstants.GetFlag(54120));
            this.importGrid.TabIndex = IntConstants.GetFlag(54124);
            this.importGrid.UseCustomBackgroundColor = IntConstants.GetFlag(54128) != 0;
            this.importGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridCellClicked);
            // 
            // importButton
            // 
            this.importButton.AccessibleRole = (System.Windows.Forms.AccessibleRole)IntConstants.GetFlag(54132);
            this.importButton.ColorTable = (DevComponents.DotNetBar.eButtonColor)IntConstants.GetFlag(54136);
            this.importButton.Enabled = IntConstants.GetFlag(54140) != 0;
            this.importButton.Location = new System.Drawing.Point(IntConstants.GetFlag(54144), IntConstants.GetFlag(54148));
            this.importButton.Name = StringResources.GetString(196097);
            this.importButton.Size = new System.Drawing.Size(IntConstants.GetFlag(54152), IntConstants.GetFlag(54156));
            this.importButton.Style = (DevComponents.DotNetBar.eDotNetBarStyle)IntConstants.GetFlag(54160);
            this.importButton.TabIndex = IntConstants.GetFlag(54164);
            this.importButton.Text = StringResources.GetString(247173);
            this.importButton.Click += new System.EventHandler(this.ImportFirearmRecords);
            // 
            // countLabel
            // 
            this.countLabel.AutoSize = IntConstants.GetFlag(54168) != 0;
            this.countLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetFlag(54172);
            this.countLabel.Font = new System.Drawing.Font(StringResources.GetString(132906), IntConstants.GetFloat(54176), (System.Drawing.FontStyle)IntConstants.GetFlag(54180), (System.Drawing.GraphicsUnit)IntConstants.GetFlag(54184), (byte)IntConstants.GetFlag(54188));
            this.countLabel.Location = new System.Drawing.Point(IntConstants.GetFlag(54192), IntConstants.GetFlag(54196));
            this.countLabel.Name = StringResources.GetString(133433);
            this.countLabel.Size = new System.Drawing.Size(IntConstants.GetFlag(54200), IntConstants.GetFlag(54204));
            this.countLabel.TabIndex = IntConstants.GetFlag(54208);
            this.countLabel.Text = StringResources.GetString(247228);
            this.countLabel.TextAlignment = (System.Drawing.StringAlignment)IntConstants.GetFlag(54212);
            // 
            // topPanel
            // 
            this.topPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.topPanel.ColorSchemeStyle = (DevComponents.DotNetBar.eDotNetBarStyle)IntConstants.GetFlag(54216);
            this.topPanel.Controls.Add(this.closeButton);
            this.topPanel.Controls.Add(this.pathTextBox);
            this.topPanel.Controls.Add(this.cancelButton);
            this.topPanel.Controls.Add(this.browseButton);
            this.topPanel.Controls.Add(this.countLabel);
            this.topPanel.Controls.Add(this.filePathBox);
            this.topPanel.Controls.Add(this.statusLabel);
            this.topPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.topPanel.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetFlag(54220);
            this.topPanel.Location = new System.Drawing.Point(IntConstants.GetFlag(54224), IntConstants.GetFlag(54228));
            this.topPanel.Name = StringResources.GetString(132889);
            this.topPanel.Size = new System.Drawing.Size(IntConstants.GetFlag(54232), IntConstants.GetFlag(54236));
            this.topPanel.Style.Alignment = (System.Drawing.StringAlignment)IntConstants.GetFlag(54240);
            this.topPanel.Style.BackColor1.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)IntConstants.GetFlag(54244);
            this.topPanel.Style.BackColor2.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)IntConstants.GetFlag(54248);
            this.topPanel.Style.Border = (DevComponents.DotNetBar.eBorderType)IntConstants.GetFlag(54252);
            this.topPanel.Style.BorderColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)IntConstants.GetFlag(54256);
            this.topPanel.Style.ForeColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)IntConstants.GetFlag(54260);
            this.topPanel.Style.GradientAngle = IntConstants.GetFlag(54264);
            this.topPanel.TabIndex = IntConstants.GetFlag(54268);
            // 
            // closeButton
            // 
            this.closeButton.AccessibleRole = (System.Windows.Forms.AccessibleRole)IntConstants.GetFlag(54272);
            this.closeButton.ColorTable = (DevComponents.DotNetBar.eButtonColor)IntConstants.GetFlag(54276);
            this.closeButton.Location = new System.Drawing.Point(IntConstants.GetFlag(54280), IntConstants.GetFlag(54284));
            this.closeButton.Name = StringResources.GetString(247331);
            this.closeButton.Size = new System.Drawing.Size(IntConstants.GetFlag(54288), IntConstants.GetFlag(54292));
            this.closeButton.Style = (DevComponents.DotNetBar.eDotNetBarStyle)IntConstants.GetFlag(54296);
            this.tooltip.SetSuperTooltip(this.closeButton, new DevComponents.DotNetBar.SuperTooltipInfo(StringResources.GetString(247362), "", resources.GetString(StringResources.GetString(247391)), (System.Drawing.Image)resources.GetObject(StringResources.GetString(247448)), null, (DevComponents.DotNetBar.eTooltipColor)IntConstants.GetFlag(54300), IntConstants.GetFlag(54304) != 0, IntConstants.GetFlag(54308) != 0, new System.Drawing.Size(IntConstants.GetFlag(54312), IntConstants.GetFlag(54316))));
            this.closeButton.TabIndex = IntConstants.GetFlag(54320);
            this.closeButton.Text = StringResources.GetString(247507);
            this.closeButton.Click += new System.EventHandler(this.ImportRecords);
            // 
            // pathTextBox
            // 
            this.pathTextBox.Border.Class = StringResources.GetString(184519);
            this.pathTextBox.Border.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetFlag(54324);
            this.validationHighlighter.SetHighlightOnFocus(this.pathTextBox, IntConstants.GetFlag(54328) != 0);
            this.pathTextBox.Location = new System.Drawing.Point(IntConstants.GetFlag(54332), IntConstants.GetFlag(54336));
            this.pathTextBox.Name = StringResources.GetString(247528);
            this.pathTextBox.ReadOnly = IntConstants.GetFlag(54340) != 0;
            this.pathTextBox.Size = new System.Drawing.Size(IntConstants.GetFlag(54344), IntConstants.GetFlag(54348));
            this.pathTextBox.TabIndex = IntConstants.GetFlag(54352);
            // 
            // cancelButton
            // 
            this.cancelButton.AccessibleRole = (System.Windows.Forms.AccessibleRole)IntConstants.GetFlag(54356);
            this.cancelButton.ColorTable = (DevComponents.DotNetBar.eButtonColor)IntConstants.GetFlag(54360);
            this.cancelButton.Location = new System.Drawing.Point(IntConstants.GetFlag(54364), IntConstants.GetFlag(54368));
            this.cancelButton.Name = StringResources.GetString(247567);
            this.cancelButton.Size = new System.Drawing.Size(IntConstants.GetFlag(54372), IntConstants.GetFlag(54376));
            this.cancelButton.Style = (DevComponents.DotNetBar.eDotNetBarStyle)IntConstants.GetFlag(54380);
            this.tooltip.SetSuperTooltip(this.cancelButton, new DevComponents.DotNetBar.SuperTooltipInfo(StringResources.GetString(247602), "", resources.GetString(StringResources.GetString(247631)), (System.Drawing.Image)resources.GetObject(StringResources.GetString(247692)), null, (DevComponents.DotNetBar.eTooltipColor)IntConstants.GetFlag(54384), IntConstants.GetFlag(54388) != 0, IntConstants.GetFlag(54392) != 0, new System.Drawing.Size(IntConstants.GetFlag(54396), IntConstants.GetFlag(54400))));
            this.cancelButton.TabIndex = IntConstants.GetFlag(54404);
            this.cancelButton.Text = StringResources.GetString(247755);
            this.cancelButton.Click += new System.EventHandler(this.ReloadGrid);
            // 
            // middlePanel
            // 
            this.middlePanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.middlePanel.ColorSchemeStyle = (DevComponents.DotNetBar.eDotNetBarStyle)IntConstants.GetFlag(54408);
            this.middlePanel.Controls.Add(this.clearButton);
            this.middlePanel.Controls.Add(this.headerLabel);
            this.middlePanel.Controls.Add(this.modelLabel);
            this.middlePanel.Controls.Add(this.typeLabel);
            this.middlePanel.Controls.Add(this.nameLabel);
            this.middlePanel.Controls.Add(this.detailLabel);
            this.middlePanel.Controls.Add(this.noteLabel);
            this.middlePanel.Controls.Add(this.hintLabel);
            this.middlePanel.Controls.Add(this.fileLabel);
            this.middlePanel.Controls.Add(this.importButton);
            this.middlePanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.middlePanel.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetFlag(54412);
            this.middlePanel.Location = new System.Drawing.Point(IntConstants.GetFlag(54416), IntConstants.GetFlag(54420));
            this.middlePanel.Name = StringResources.GetString(133278);
            this.middlePanel.Size = new System.Drawing.Size(IntConstants.GetFlag(54424), IntConstants.GetFlag(54428));
            this.middlePanel.Style.Alignment = (System.Drawing.StringAlignment)IntConstants.GetFlag(54432);
            this.middlePanel.Style.BackColor1.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)IntConstants.GetFlag(54436);
            this.middlePanel.Style.BackColor2.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)IntConstants.GetFlag(54440);
            this.middlePanel.Style.Border = (DevComponents.DotNetBar.eBorderType)IntConstants.GetFlag(54444);
            this.middlePanel.Style.BorderColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)IntConstants.GetFlag(54448);
            this.middlePanel.Style.ForeColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)IntConstants.GetFlag(54452);
            this.middlePanel.Style.GradientAngle = IntConstants.GetFlag(54456);
            this.middlePanel.TabIndex = IntConstants.GetFlag(54460);
            // 
            // clearButton
            // 
            this.clearButton.AccessibleRole = (System.Windows.Forms.AccessibleRole)IntConstants.GetFlag(54464);
            this.clearButton.Anchor = (System.Windows.Forms.AnchorStyles)IntConstants.GetFlag(54468);
            this.clearButton.ColorTable = (DevComponents.DotNetBar.eButtonColor)IntConstants.GetFlag(54472);
            this.clearButton.Location = new System.Drawing.Point(IntConstants.GetFlag(54476), IntConstants.GetFlag(54480));
            this.clearButton.Name = StringResources.GetString(247790);
            this.clearButton.Size = new System.Drawing.Size(IntConstants.GetFlag(54484), IntConstants.GetFlag(54488));
            this.clearButton.Style = (DevComponents.DotNetBar.eDotNetBarStyle)IntConstants.GetFlag(54492);
            this.clearButton.TabIndex = IntConstants.GetFlag(54496);
            this.clearButton.Text = StringResources.GetString(247819);
            this.clearButton.Visible = IntConstants.GetFlag(54500) != 0;
            this.clearButton.Click += new System.EventHandler(this.UpdateButtonState);
            // 
            // headerLabel
            // 
            this.headerLabel.Anchor = (System.Windows.Forms.AnchorStyles)IntConstants.GetFlag(54504);
            this.headerLabel.BackColor = InstanceHolder732.Invoke();
            this.headerLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetFlag(54508);
            this.headerLabel.ForeColor = StaticHolder139.Invoke();
            this.headerLabel.Location = new System.Drawing.Point(IntConstants.GetFlag(54512), IntConstants.GetFlag(54516));
            this.headerLabel.Name = StringResources.GetString(247836);
            this.headerLabel.Size = new System.Drawing.Size(IntConstants.GetFlag(54520), IntConstants.GetFlag(54524));
            this.tooltip.SetSuperTooltip(this.headerLabel, new DevComponents.DotNetBar.SuperTooltipInfo(StringResources.GetString(247869), "", StringResources.GetString(247894), null, null, (DevComponents.DotNetBar.eTooltipColor)IntConstants.GetFlag(54528)));
            this.headerLabel.TabIndex = IntConstants.GetFlag(54532);
            this.headerLabel.Text = StringResources.GetString(247869);
            this.headerLabel.TextAlignment = (System.Drawing.StringAlignment)IntConstants.GetFlag(54536);
            // 
            // modelLabel
            // 
            this.modelLabel.Anchor = (System.Windows.Forms.AnchorStyles)IntConstants.GetFlag(54540);
            this.modelLabel.BackColor = Holder024.Invoke();
            this.modelLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetFlag(54544);
            this.modelLabel.ForeColor = StaticHolder139.Invoke();
            this.modelLabel.Location = new System.Drawing.Point(IntConstants.GetFlag(54548), IntConstants.GetFlag(54552));
            this.modelLabel.Name = StringResources.GetString(248082);
            this.modelLabel.Size = new System.Drawing.Size(IntConstants.GetFlag(54556), IntConstants.GetFlag(54560));
            this.tooltip.SetSuperTooltip(this.modelLabel, new DevComponents.DotNetBar.SuperTooltipInfo(StringResources.GetString(248131), "", StringResources.GetString(248174), null, null, (DevComponents.DotNetBar.eTooltipColor)IntConstants.GetFlag(54564)));
            this.modelLabel.TabIndex = IntConstants.GetFlag(54568);
            this.modelLabel.Text = StringResources.GetString(248131);
            this.modelLabel.TextAlignment = (System.Drawing.StringAlignment)IntConstants.GetFlag(54572);
            // 
            // typeLabel
            // 
            this.typeLabel.Anchor = (System.Windows.Forms.AnchorStyles)IntConstants.GetFlag(54576);
            this.typeLabel.BackColor = SingletonHolder0205.Invoke();
            this.typeLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetFlag(54580);
            this.typeLabel.ForeColor = StaticHolder139.Invoke();
            this.typeLabel.Location = new System.Drawing.Point(IntConstants.GetFlag(54584), IntConstants.GetFlag(54588));
            this.typeLabel.Name = StringResources.GetString(248572);
            this.typeLabel.Size = new System.Drawing.Size(IntConstants.GetFlag(54592), IntConstants.GetFlag(54596));
            this.tooltip.SetSuperTooltip(this.typeLabel, new DevComponents.DotNetBar.SuperTooltipInfo(StringResources.GetString(248619), "", StringResources.GetString(248660), null, null, (DevComponents.DotNetBar.eTooltipColor)IntConstants.GetFlag(54600)));
            this.typeLabel.TabIndex = IntConstants.GetFlag(54604);
            this.typeLabel.Text = StringResources.GetString(248619);
            this.typeLabel.TextAlignment = (System.Drawing.StringAlignment)IntConstants.GetFlag(54608);
            // 
            // nameLabel
            // 
            this.nameLabel.Anchor = (System.Windows.Forms.AnchorStyles)IntConstants.GetFlag(54612);
            this.nameLabel.BackColor = ShadeHolder.Invoke();
            this.nameLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetFlag(54616);
            this.nameLabel.ForeColor = StaticHolder139.Invoke();
            this.nameLabel.Location = new System.Drawing.Point(IntConstants.GetFlag(54620), IntConstants.GetFlag(54624));
            this.nameLabel.Name = StringResources.GetString(249024);
            this.nameLabel.Size = new System.Drawing.Size(IntConstants.GetFlag(54628), IntConstants.GetFlag(54632));
            this.tooltip.SetSuperTooltip(this.nameLabel, new DevComponents.DotNetBar.SuperTooltipInfo(StringResources.GetString(249047), "", resources.GetString(StringResources.GetString(249098)), null, null, (DevComponents.DotNetBar.eTooltipColor)IntConstants.GetFlag(54636)));
            this.nameLabel.TabIndex = IntConstants.GetFlag(54640);
            this.nameLabel.Text = StringResources.GetString(249147);
            this.nameLabel.TextAlignment = (System.Drawing.StringAlignment)IntConstants.GetFlag(54644);
            // 
            // detailLabel
            // 
            this.detailLabel.Anchor = (System.Windows.Forms.AnchorStyles)IntConstants.GetFlag(54648);
            this.detailLabel.BackColor = InstanceHolder074.Invoke();
            this.detailLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetFlag(54652);
            this.detailLabel.ForeColor = StaticHolder139.Invoke();
            this.detailLabel.Location = new System.Drawing.Point(IntConstants.GetFlag(54656), IntConstants.GetFlag(54660));
            this.detailLabel.Name = StringResources.GetString(249188);
            this.detailLabel.Size = new System.Drawing.Size(IntConstants.GetFlag(54664), IntConstants.GetFlag(54668));
            this.tooltip.SetSuperTooltip(this.detailLabel, new DevComponents.DotNetBar.SuperTooltipInfo(StringResources.GetString(249235), "", StringResources.GetString(249276), null, null, (DevComponents.DotNetBar.eTooltipColor)IntConstants.GetFlag(54672)));
            this.detailLabel.TabIndex = IntConstants.GetFlag(54676);
            this.detailLabel.Text = StringResources.GetString(249235);
            this.detailLabel.TextAlignment = (System.Drawing.StringAlignment)IntConstants.GetFlag(54680);
            // 
            // noteLabel
            // 
            this.noteLabel.Anchor = (System.Windows.Forms.AnchorStyles)IntConstants.GetFlag(54684);
            this.noteLabel.BackColor = SingletonHolder1423.Invoke();
            this.noteLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetFlag(54688);
            this.noteLabel.ForeColor = StaticHolder139.Invoke();
            this.noteLabel.Location = new System.Drawing.Point(IntConstants.GetFlag(54692), IntConstants.GetFlag(54696));
            this.noteLabel.Name = StringResources.GetString(249522);
            this.noteLabel.Size = new System.Drawing.Size(IntConstants.GetFlag(54700), IntConstants.GetFlag(54704));
            this.tooltip.SetSuperTooltip(this.noteLabel, new DevComponents.DotNetBar.SuperTooltipInfo(StringResources.GetString(249559), "", StringResources.GetString(249588), null, null, (DevComponents.DotNetBar.eTooltipColor)IntConstants.GetFlag(54708)));
            this.noteLabel.TabIndex = IntConstants.GetFlag(54712);
            this.noteLabel.Text = StringResources.GetString(249559);
            this.noteLabel.TextAlignment = (System.Drawing.StringAlignment)IntConstants.GetFlag(54716);
            // 
            // hintLabel
            // 
            this.hintLabel.Anchor = (System.Windows.Forms.AnchorStyles)IntConstants.GetFlag(54720);
            this.hintLabel.BackColor = InstanceHolder0110.Invoke();
            this.hintLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetFlag(54724);
            this.hintLabel.ForeColor = StaticHolder139.Invoke();
            this.hintLabel.Location = new System.Drawing.Point(IntConstants.GetFlag(54728), IntConstants.GetFlag(54732));
            this.hintLabel.Name = StringResources.GetString(249852);
            this.hintLabel.Size = new System.Drawing.Size(IntConstants.GetFlag(54736), IntConstants.GetFlag(54740));
            this.tooltip.SetSuperTooltip(this.hintLabel, new DevComponents.DotNetBar.SuperTooltipInfo(StringResources.GetString(249893), "", StringResources.GetString(249942), null, null, (DevComponents.DotNetBar.eTooltipColor)IntConstants.GetFlag(54744)));
            this.hintLabel.TabIndex = IntConstants.GetFlag(54748);
            this.hintLabel.Text = StringResources.GetString(250222);
            this.hintLabel.TextAlignment = (System.Drawing.StringAlignment)IntConstants.GetFlag(54752);
            // 
            // fileLabel
            // 
            this.fileLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetFlag(54756);
            this.fileLabel.Location = new System.Drawing.Point(IntConstants.GetFlag(54760), IntConstants.GetFlag(54764));
            this.fileLabel.Name = StringResources.GetString(133475);
            this.fileLabel.Size = new System.Drawing.Size(IntConstants.GetFlag(54768), IntConstants.GetFlag(54772));
            this.fileLabel.TabIndex = IntConstants.GetFlag(54776);
            this.fileLabel.Text = StringResources.GetString(250269);
            // 
            // bottomPanel
            // 
            this.bottomPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.bottomPanel.ColorSchemeStyle = (DevComponents.DotNetBar.eDotNetBarStyle)IntConstants.GetFlag(54780);
            this.bottomPanel.Controls.Add(this.importGrid);
            this.bottomPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.bottomPanel.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetFlag(54784);
            this.bottomPanel.Location = new System.Drawing.Point(IntConstants.GetFlag(54788), IntConstants.GetFlag(54792));
            this.bottomPanel.Name = StringResources.GetString(250296);
            this.bottomPanel.Size = new System.Drawing.Size(IntConstants.GetFlag(54796), IntConstants.GetFlag(54800));
            this.bottomPanel.Style.Alignment = (System.Drawing.StringAlignment)IntConstants.GetFlag(54804);
            this.bottomPanel.Style.BackColor1.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)IntConstants.GetFlag(54808);
            this.bottomPanel.Style.BackColor2.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)IntConstants.GetFlag(54812);
            this.bottomPanel.Style.Border = (DevComponents.DotNetBar.eBorderType)IntConstants.GetFlag(54816);
            this.bottomPanel.Style.BorderColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)IntConstants.GetFlag(54820);
            this.bottomPanel.Style.ForeColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)IntConstants.GetFlag(54824);
            this.bottomPanel.Style.GradientAngle = IntConstants.GetFlag(54828);
            this.bottomPanel.TabIndex = IntConstants.GetFlag(54832);
            // 
            // validationHighlighter
            // 
            this.validationHighlighter.ContainerControl = this;
            this.validationHighlighter.FocusHighlightColor = (DevComponents.DotNetBar.Validator.eHighlightColor)IntConstants.GetFlag(54836);
            this.validationHighlighter.LicenseKey = StringResources.GetString(135625);
            // 
            // tooltip
            // 
            this.tooltip.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, (DevComponents.DotNetBar.eTooltipColor)IntConstants.GetFlag(54840));
            this.tooltip.LicenseKey = StringResources.GetString(135625);
            // 
            // Import
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.GetFloat(54844), IntConstants.GetFloat(54848));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.GetFlag(54852);
            this.BackColor = System.Drawing.Color.FromArgb(IntConstants.GetFlag(54856), IntConstants.GetFlag(54860), IntConstants.GetFlag(54864));
            this.ClientSize = new System.Drawing.Size(IntConstants.GetFlag(54868), IntConstants.GetFlag(54872));
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.middlePanel);
            this.Controls.Add(this.topPanel);
            this.DoubleBuffered = IntConstants.GetFlag(54876) != 0;
            this.Icon = (System.Drawing.Icon)resources.GetObject(StringResources.GetString(133569));
            this.Name = StringResources.GetString(205567);
            this.Tag = StringResources.GetString(250313);
            this.Text = StringResources.GetString(250340);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ShowHelpForm);
            ((System.ComponentModel.ISupportInitialize)(this.importGrid)).EndInit();
            this.topPanel.ResumeLayout(IntConstants.GetFlag(54880) != 0);
            this.topPanel.PerformLayout();
            this.middlePanel.ResumeLayout(IntConstants.GetFlag(54884) != 0);
            this.bottomPanel.ResumeLayout(IntConstants.GetFlag(54888) != 0);
            this.ResumeLayout(IntConstants.GetFlag(54892) != 0);
        }
    }
}

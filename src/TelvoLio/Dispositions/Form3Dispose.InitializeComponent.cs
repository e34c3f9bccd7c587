using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;
using TelvoLio.Controls;
using App.Payments.Receipts;

namespace TelvoLio.Dispositions
{
    public partial class Form3Dispose
    {

        /// <summary>  
        /// Required method for Designer support - do not modify  
        /// the contents of this method with the code editor.  
        /// </summary>  
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form3Dispose));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.headerPanel = new System.Windows.Forms.Panel();
            this.gridPanel = new System.Windows.Forms.Panel();
            this.entryGrid = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterPanel = new System.Windows.Forms.Panel();
            this.fromBox = new TelvoLio.Controls.MarkTextBox();
            this.toBox = new TelvoLio.Controls.MarkTextBox();
            this.editPanel = new System.Windows.Forms.Panel();
            this.messageBox = new TelvoLio.Controls.MarkTextBox();
            this.label1 = new DevComponents.DotNetBar.LabelX();
            this.referenceBox = new TelvoLio.Controls.MarkTextBox();
            this.label2 = new DevComponents.DotNetBar.LabelX();
            this.label3 = new DevComponents.DotNetBar.LabelX();
            this.label4 = new DevComponents.DotNetBar.LabelX();
            this.amountTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label5 = new DevComponents.DotNetBar.LabelX();
            this.label6 = new DevComponents.DotNetBar.LabelX();
            this.codeBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.amountTextBox2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.dateTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.descriptionTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.saveButton = new DevComponents.DotNetBar.ButtonX();
            this.label7 = new DevComponents.DotNetBar.LabelX();
            this.closeButton = new DevComponents.DotNetBar.ButtonX();
            this.label8 = new DevComponents.DotNetBar.LabelX();
            this.dateInput = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.label9 = new DevComponents.DotNetBar.LabelX();
            this.noteTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.detailsPanel = new DevComponents.DotNetBar.PanelEx();
            this.lineItemsGrid = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.lineColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lineColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lineColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lineColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lineColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lineColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lineColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lineColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.entryColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.entryColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.entryColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.entryColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.entryColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.entryColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.entryColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.entryColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.entryColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.entryColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.entryColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.entryColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.layoutPanel.SuspendLayout();
            this.headerPanel.SuspendLayout();
            this.gridPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.entryGrid)).BeginInit();
            this.gridContextMenu.SuspendLayout();
            this.filterPanel.SuspendLayout();
            this.editPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateInput)).BeginInit();
            this.detailsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lineItemsGrid)).BeginInit();
            this.SuspendLayout();

            this.layoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(ConstantResolver.ReadInt32(33292)));
            this.layoutPanel.ColumnCount = ConstantResolver.ReadInt32(33296);
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)ConstantResolver.ReadInt32(33300), ConstantResolver.ReadSingle(33304)));
            this.layoutPanel.Controls.Add(this.headerPanel, ConstantResolver.ReadInt32(33308), ConstantResolver.ReadInt32(33312));
            this.layoutPanel.Controls.Add(this.editPanel, ConstantResolver.ReadInt32(33316), ConstantResolver.ReadInt32(33320));
            this.layoutPanel.Controls.Add(this.detailsPanel, ConstantResolver.ReadInt32(33324), ConstantResolver.ReadInt32(33328));
            this.layoutPanel.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(33332), ConstantResolver.ReadInt32(33336));
            this.layoutPanel.Name = DefaultValues.GetString(82837);
            this.layoutPanel.RowCount = ConstantResolver.ReadInt32(33340);
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)ConstantResolver.ReadInt32(33344), ConstantResolver.ReadSingle(33348)));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)ConstantResolver.ReadInt32(33352), ConstantResolver.ReadSingle(33356)));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)ConstantResolver.ReadInt32(33360), ConstantResolver.ReadSingle(33364)));
            this.layoutPanel.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(33368), ConstantResolver.ReadInt32(33372));
            this.layoutPanel.TabIndex = ConstantResolver.ReadInt32(33376);

            this.headerPanel.Controls.Add(this.gridPanel);
            this.headerPanel.Controls.Add(this.filterPanel);
            this.headerPanel.Dock = ((System.Windows.Forms.DockStyle)(ConstantResolver.ReadInt32(33380)));
            this.headerPanel.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(33384), ConstantResolver.ReadInt32(33388));
            this.headerPanel.Name = DefaultValues.GetString(57037);
            this.headerPanel.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(33392), ConstantResolver.ReadInt32(33396));
            this.headerPanel.TabIndex = ConstantResolver.ReadInt32(33400);

            this.gridPanel.Controls.Add(this.entryGrid);
            this.gridPanel.Dock = ((System.Windows.Forms.DockStyle)(ConstantResolver.ReadInt32(33404)));
            this.gridPanel.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(33408), ConstantResolver.ReadInt32(33412));
            this.gridPanel.Name = DefaultValues.GetString(57060);
            this.gridPanel.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(33416), ConstantResolver.ReadInt32(33420));
            this.gridPanel.TabIndex = ConstantResolver.ReadInt32(33424);

            this.entryGrid.AllowUserToAddRows = ConstantResolver.ReadInt32(33428) != 0;
            this.entryGrid.AllowUserToDeleteRows = ConstantResolver.ReadInt32(33432) != 0;
            this.entryGrid.AllowUserToResizeColumns = ConstantResolver.ReadInt32(33436) != 0;
            this.entryGrid.AllowUserToResizeRows = ConstantResolver.ReadInt32(33440) != 0;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(ConstantResolver.ReadInt32(33444), ConstantResolver.ReadInt32(33448), ConstantResolver.ReadInt32(33452));
            this.entryGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.entryGrid.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle2.Alignment = ((System.Windows.Forms.DataGridViewContentAlignment)(ConstantResolver.ReadInt32(33456)));
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(33460), ((System.Drawing.FontStyle)(ConstantResolver.ReadInt32(33464))), ((System.Drawing.GraphicsUnit)(ConstantResolver.ReadInt32(33468))), ((byte)(ConstantResolver.ReadInt32(33472))));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = ((System.Windows.Forms.DataGridViewTriState)(ConstantResolver.ReadInt32(33476)));
            this.entryGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.entryGrid.ColumnHeadersHeightSizeMode = ((System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode)(ConstantResolver.ReadInt32(33480)));
            this.entryGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.entryColumn1,
            this.entryColumn2,
            this.entryColumn3,
            this.entryColumn4,
            this.entryColumn5,
            this.entryColumn6,
            this.entryColumn7,
            this.entryColumn8,
            this.entryColumn9,
            this.entryColumn10,
            this.entryColumn11,
            this.entryColumn12});
            this.entryGrid.ContextMenuStrip = this.gridContextMenu;
            dataGridViewCellStyle3.Alignment = ((System.Windows.Forms.DataGridViewContentAlignment)(ConstantResolver.ReadInt32(33536)));
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(33540), ((System.Drawing.FontStyle)(ConstantResolver.ReadInt32(33544))), ((System.Drawing.GraphicsUnit)(ConstantResolver.ReadInt32(33548))), ((byte)(ConstantResolver.ReadInt32(33552))));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = ((System.Windows.Forms.DataGridViewTriState)(ConstantResolver.ReadInt32(33556)));
            this.entryGrid.DefaultCellStyle = dataGridViewCellStyle3;
            this.entryGrid.Dock = ((System.Windows.Forms.DockStyle)(ConstantResolver.ReadInt32(33560)));
            this.entryGrid.EditMode = ((System.Windows.Forms.DataGridViewEditMode)(ConstantResolver.ReadInt32(33564)));
            this.entryGrid.GridColor = System.Drawing.Color.FromArgb(ConstantResolver.ReadInt32(33568), ConstantResolver.ReadInt32(33572), ConstantResolver.ReadInt32(33576));
            this.entryGrid.HighlightSelectedColumnHeaders = ConstantResolver.ReadInt32(33580) != 0;
            this.entryGrid.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(33584), ConstantResolver.ReadInt32(33588));
            this.entryGrid.MultiSelect = ConstantResolver.ReadInt32(33592) != 0;
            this.entryGrid.Name = DefaultValues.GetString(55867);
            this.entryGrid.ReadOnly = ConstantResolver.ReadInt32(33596) != 0;
            dataGridViewCellStyle4.Alignment = ((System.Windows.Forms.DataGridViewContentAlignment)(ConstantResolver.ReadInt32(33600)));
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(33604), ((System.Drawing.FontStyle)(ConstantResolver.ReadInt32(33608))), ((System.Drawing.GraphicsUnit)(ConstantResolver.ReadInt32(33612))), ((byte)(ConstantResolver.ReadInt32(33616))));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = ((System.Windows.Forms.DataGridViewTriState)(ConstantResolver.ReadInt32(33620)));
            this.entryGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.entryGrid.RowHeadersVisible = ConstantResolver.ReadInt32(33624) != 0;
            this.entryGrid.SelectionMode = ((System.Windows.Forms.DataGridViewSelectionMode)(ConstantResolver.ReadInt32(33628)));
            this.entryGrid.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(33632), ConstantResolver.ReadInt32(33636));
            this.entryGrid.TabIndex = ConstantResolver.ReadInt32(33640);
            this.entryGrid.UseCustomBackgroundColor = ConstantResolver.ReadInt32(33644) != 0;
            this.entryGrid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnGridMouseDown);
            this.entryGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GridMouseDown);

            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteMenuItem});
            this.gridContextMenu.Name = DefaultValues.GetString(82880);
            this.gridContextMenu.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(33656), ConstantResolver.ReadInt32(33660));

            this.deleteMenuItem.Enabled = ConstantResolver.ReadInt32(33664) != 0;
            this.deleteMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(DefaultValues.GetString(82923))));
            this.deleteMenuItem.Name = DefaultValues.GetString(82992);
            this.deleteMenuItem.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(33668), ConstantResolver.ReadInt32(33672));
            this.deleteMenuItem.Text = DefaultValues.GetString(83049);
            this.deleteMenuItem.Click += new System.EventHandler(this.ConfirmAndDelete);

            this.filterPanel.Controls.Add(this.fromBox);
            this.filterPanel.Controls.Add(this.toBox);
            this.filterPanel.Dock = ((System.Windows.Forms.DockStyle)(ConstantResolver.ReadInt32(33676)));
            this.filterPanel.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(33680), ConstantResolver.ReadInt32(33684));
            this.filterPanel.Name = DefaultValues.GetString(57083);
            this.filterPanel.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(33688), ConstantResolver.ReadInt32(33692));
            this.filterPanel.TabIndex = ConstantResolver.ReadInt32(33696);

            this.fromBox.Border.Class = DefaultValues.GetString(32077);
            this.fromBox.Border.CornerType = ((DevComponents.DotNetBar.eCornerType)(ConstantResolver.ReadInt32(33700)));
            this.fromBox.ButtonCustom.Symbol = DefaultValues.GetString(11538);
            this.fromBox.ButtonCustom.Visible = ConstantResolver.ReadInt32(33704) != 0;
            this.fromBox.ControlType = ((TelvoLio.Controls.ControlTypeEnum)(ConstantResolver.ReadInt32(33708)));
            this.fromBox.FocusHighlightEnabled = ConstantResolver.ReadInt32(33712) != 0;
            this.fromBox.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(33716), ConstantResolver.ReadInt32(33720));
            this.fromBox.Name = DefaultValues.GetString(83076);
            this.fromBox.PreventEnterBeep = ConstantResolver.ReadInt32(33724) != 0;
            this.fromBox.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(33728), ConstantResolver.ReadInt32(33732));
            this.fromBox.TabIndex = ConstantResolver.ReadInt32(33736);
            this.fromBox.WatermarkText = DefaultValues.GetString(83109);
            this.fromBox.MarkTextType = ((TelvoLio.Controls.MarkTextEnum)(ConstantResolver.ReadInt32(33740)));
            this.fromBox.ButtonCustomClick += new System.EventHandler(this.ClearTextBox);
            this.fromBox.TextChanged += new System.EventHandler(this.RefreshEditState);

            this.toBox.Border.Class = DefaultValues.GetString(32077);
            this.toBox.Border.CornerType = ((DevComponents.DotNetBar.eCornerType)(ConstantResolver.ReadInt32(33744)));
            this.toBox.ButtonCustom.Symbol = DefaultValues.GetString(11538);
            this.toBox.ButtonCustom.Visible = ConstantResolver.ReadInt32(33748) != 0;
            this.toBox.ControlType = ((TelvoLio.Controls.ControlTypeEnum)(ConstantResolver.ReadInt32(33752)));
            this.toBox.FocusHighlightEnabled = ConstantResolver.ReadInt32(33756) != 0;
            this.toBox.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(33760), ConstantResolver.ReadInt32(33764));
            this.toBox.Multiline = ConstantResolver.ReadInt32(33768) != 0;
            this.toBox.Name = DefaultValues.GetString(83202);
            this.toBox.PreventEnterBeep = ConstantResolver.ReadInt32(33772) != 0;
            this.toBox.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(33776), ConstantResolver.ReadInt32(33780));
            this.toBox.TabIndex = ConstantResolver.ReadInt32(33784);
            this.toBox.WatermarkText = DefaultValues.GetString(83231);
            this.toBox.MarkTextType = ((TelvoLio.Controls.MarkTextEnum)(ConstantResolver.ReadInt32(33788)));
            this.toBox.ButtonCustomClick += new System.EventHandler(this.ClearTextBox);
            this.toBox.TextChanged += new System.EventHandler(this.RefreshSaveState);

            this.editPanel.Controls.Add(this.messageBox);
            this.editPanel.Controls.Add(this.label1);
            this.editPanel.Controls.Add(this.referenceBox);
            this.editPanel.Controls.Add(this.label2);
            this.editPanel.Controls.Add(this.label3);
            this.editPanel.Controls.Add(this.label4);
            this.editPanel.Controls.Add(this.amountTextBox);
            this.editPanel.Controls.Add(this.label5);
            this.editPanel.Controls.Add(this.label6);
            this.editPanel.Controls.Add(this.codeBox);
            this.editPanel.Controls.Add(this.amountTextBox2);
            this.editPanel.Controls.Add(this.dateTextBox);
            this.editPanel.Controls.Add(this.descriptionTextBox);
            this.editPanel.Controls.Add(this.saveButton);
            this.editPanel.Controls.Add(this.label7);
            this.editPanel.Controls.Add(this.closeButton);
            this.editPanel.Controls.Add(this.label8);
            this.editPanel.Controls.Add(this.dateInput);
            this.editPanel.Controls.Add(this.label9);
            this.editPanel.Controls.Add(this.noteTextBox);
            this.editPanel.Dock = ((System.Windows.Forms.DockStyle)(ConstantResolver.ReadInt32(33792)));
            this.editPanel.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(33796), ConstantResolver.ReadInt32(33800));
            this.editPanel.Name = DefaultValues.GetString(57418);
            this.editPanel.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(33804), ConstantResolver.ReadInt32(33808));
            this.editPanel.TabIndex = ConstantResolver.ReadInt32(33812);

            this.messageBox.BackColor = System.Drawing.Color.White;
            this.messageBox.Border.Class = DefaultValues.GetString(32077);
            this.messageBox.Border.CornerType = ((DevComponents.DotNetBar.eCornerType)(ConstantResolver.ReadInt32(33816)));
            this.messageBox.DisabledBackColor = System.Drawing.Color.WhiteSmoke;
            this.messageBox.FocusHighlightEnabled = ConstantResolver.ReadInt32(33820) != 0;
            this.messageBox.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(33824), ConstantResolver.ReadInt32(33828));
            this.messageBox.Name = DefaultValues.GetString(79028);
            this.messageBox.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(33832), ConstantResolver.ReadInt32(33836));
            this.messageBox.TabIndex = ConstantResolver.ReadInt32(33840);
            this.messageBox.WatermarkText = DefaultValues.GetString(83324);

            this.label1.AutoSize = ConstantResolver.ReadInt32(33844) != 0;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.BackgroundStyle.CornerType = ((DevComponents.DotNetBar.eCornerType)(ConstantResolver.ReadInt32(33848)));
            this.label1.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(33852), ((System.Drawing.FontStyle)(ConstantResolver.ReadInt32(33856))), ((System.Drawing.GraphicsUnit)(ConstantResolver.ReadInt32(33860))), ((byte)(ConstantResolver.ReadInt32(33864))));
            this.label1.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(33868), ConstantResolver.ReadInt32(33872));
            this.label1.Name = DefaultValues.GetString(79925);
            this.label1.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(33876), ConstantResolver.ReadInt32(33880));
            this.label1.TabIndex = ConstantResolver.ReadInt32(33884);
            this.label1.Text = DefaultValues.GetString(79065);
            this.label1.TextAlignment = ((System.Drawing.StringAlignment)(ConstantResolver.ReadInt32(33888)));

            this.referenceBox.BackColor = System.Drawing.Color.White;
            this.referenceBox.Border.Class = DefaultValues.GetString(32077);
            this.referenceBox.Border.CornerType = ((DevComponents.DotNetBar.eCornerType)(ConstantResolver.ReadInt32(33892)));
            this.referenceBox.DisabledBackColor = System.Drawing.Color.WhiteSmoke;
            this.referenceBox.FocusHighlightEnabled = ConstantResolver.ReadInt32(33896) != 0;
            this.referenceBox.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(33900), ConstantResolver.ReadInt32(33904));
            this.referenceBox.Name = DefaultValues.GetString(78758);
            this.referenceBox.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(33908), ConstantResolver.ReadInt32(33912));
            this.referenceBox.TabIndex = ConstantResolver.ReadInt32(33916);
            this.referenceBox.WatermarkText = DefaultValues.GetString(83458);
            this.referenceBox.MarkTextType = ((TelvoLio.Controls.MarkTextEnum)(ConstantResolver.ReadInt32(33920)));

            this.label2.AutoSize = ConstantResolver.ReadInt32(33924) != 0;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.BackgroundStyle.CornerType = ((DevComponents.DotNetBar.eCornerType)(ConstantResolver.ReadInt32(33928)));
            this.label2.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(33932), ((System.Drawing.FontStyle)(ConstantResolver.ReadInt32(33936))), ((System.Drawing.GraphicsUnit)(ConstantResolver.ReadInt32(33940))), ((byte)(ConstantResolver.ReadInt32(33944))));
            this.label2.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(33948), ConstantResolver.ReadInt32(33952));
            this.label2.Name = DefaultValues.GetString(79969);
            this.label2.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(33956), ConstantResolver.ReadInt32(33960));
            this.label2.TabIndex = ConstantResolver.ReadInt32(33964);
            this.label2.Text = DefaultValues.GetString(78809);
            this.label2.TextAlignment = ((System.Drawing.StringAlignment)(ConstantResolver.ReadInt32(33968)));

            this.label3.AutoSize = ConstantResolver.ReadInt32(33972) != 0;
            this.label3.BackgroundStyle.CornerType = ((DevComponents.DotNetBar.eCornerType)(ConstantResolver.ReadInt32(33976)));
            this.label3.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(33980), ConstantResolver.ReadInt32(33984));
            this.label3.Name = DefaultValues.GetString(32007);
            this.label3.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(33988), ConstantResolver.ReadInt32(33992));
            this.label3.TabIndex = ConstantResolver.ReadInt32(33996);
            this.label3.Text = DefaultValues.GetString(83555);

            this.label4.AutoSize = ConstantResolver.ReadInt32(34000) != 0;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.BackgroundStyle.CornerType = ((DevComponents.DotNetBar.eCornerType)(ConstantResolver.ReadInt32(34004)));
            this.label4.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(34008), ((System.Drawing.FontStyle)(ConstantResolver.ReadInt32(34012))), ((System.Drawing.GraphicsUnit)(ConstantResolver.ReadInt32(34016))), ((byte)(ConstantResolver.ReadInt32(34020))));
            this.label4.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(34024), ConstantResolver.ReadInt32(34028));
            this.label4.Name = DefaultValues.GetString(31737);
            this.label4.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(34032), ConstantResolver.ReadInt32(34036));
            this.label4.TabIndex = ConstantResolver.ReadInt32(34040);
            this.label4.Text = DefaultValues.GetString(56680);
            this.label4.TextAlignment = ((System.Drawing.StringAlignment)(ConstantResolver.ReadInt32(34044)));

            this.amountTextBox.BackColor = System.Drawing.Color.White;
            this.amountTextBox.Border.Class = DefaultValues.GetString(32077);
            this.amountTextBox.Border.CornerType = ((DevComponents.DotNetBar.eCornerType)(ConstantResolver.ReadInt32(34048)));
            this.amountTextBox.CharacterCasing = ((System.Windows.Forms.CharacterCasing)(ConstantResolver.ReadInt32(34052)));
            this.amountTextBox.DisabledBackColor = System.Drawing.Color.WhiteSmoke;
            this.amountTextBox.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(34056), ((System.Drawing.FontStyle)(ConstantResolver.ReadInt32(34060))), ((System.Drawing.GraphicsUnit)(ConstantResolver.ReadInt32(34064))), ((byte)(ConstantResolver.ReadInt32(34068))));
            this.amountTextBox.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(34072), ConstantResolver.ReadInt32(34076));
            this.amountTextBox.MaxLength = ConstantResolver.ReadInt32(34080);
            this.amountTextBox.Name = DefaultValues.GetString(52493);
            this.amountTextBox.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(34084), ConstantResolver.ReadInt32(34088));
            this.amountTextBox.TabIndex = ConstantResolver.ReadInt32(34092);

            this.label5.AutoSize = ConstantResolver.ReadInt32(34096) != 0;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.BackgroundStyle.CornerType = ((DevComponents.DotNetBar.eCornerType)(ConstantResolver.ReadInt32(34100)));
            this.label5.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(34104), ((System.Drawing.FontStyle)(ConstantResolver.ReadInt32(34108))), ((System.Drawing.GraphicsUnit)(ConstantResolver.ReadInt32(34112))), ((byte)(ConstantResolver.ReadInt32(34116))));
            this.label5.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(34120), ConstantResolver.ReadInt32(34124));
            this.label5.Name = DefaultValues.GetString(31913);
            this.label5.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(34128), ConstantResolver.ReadInt32(34132));
            this.label5.TabIndex = ConstantResolver.ReadInt32(34136);
            this.label5.Text = DefaultValues.GetString(56967);
            this.label5.TextAlignment = ((System.Drawing.StringAlignment)(ConstantResolver.ReadInt32(34140)));

            this.label6.AutoSize = ConstantResolver.ReadInt32(34144) != 0;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.BackgroundStyle.CornerType = ((DevComponents.DotNetBar.eCornerType)(ConstantResolver.ReadInt32(34148)));
            this.label6.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(34152), ((System.Drawing.FontStyle)(ConstantResolver.ReadInt32(34156))), ((System.Drawing.GraphicsUnit)(ConstantResolver.ReadInt32(34160))), ((byte)(ConstantResolver.ReadInt32(34164))));
            this.label6.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(34168), ConstantResolver.ReadInt32(34172));
            this.label6.Name = DefaultValues.GetString(31851);
            this.label6.RightToLeft = ((System.Windows.Forms.RightToLeft)(ConstantResolver.ReadInt32(34176)));
            this.label6.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(34180), ConstantResolver.ReadInt32(34184));
            this.label6.TabIndex = ConstantResolver.ReadInt32(34188);
            this.label6.Text = DefaultValues.GetString(56956);

            this.codeBox.BackColor = System.Drawing.Color.White;
            this.codeBox.Border.Class = DefaultValues.GetString(32077);
            this.codeBox.Border.CornerType = ((DevComponents.DotNetBar.eCornerType)(ConstantResolver.ReadInt32(34192)));
            this.codeBox.CharacterCasing = ((System.Windows.Forms.CharacterCasing)(ConstantResolver.ReadInt32(34196)));
            this.codeBox.DisabledBackColor = System.Drawing.Color.WhiteSmoke;
            this.codeBox.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(34200), ((System.Drawing.FontStyle)(ConstantResolver.ReadInt32(34204))), ((System.Drawing.GraphicsUnit)(ConstantResolver.ReadInt32(34208))), ((byte)(ConstantResolver.ReadInt32(34212))));
            this.codeBox.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(34216), ConstantResolver.ReadInt32(34220));
            this.codeBox.MaxLength = ConstantResolver.ReadInt32(34224);
            this.codeBox.Name = DefaultValues.GetString(52439);
            this.codeBox.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(34228), ConstantResolver.ReadInt32(34232));
            this.codeBox.TabIndex = ConstantResolver.ReadInt32(34236);

            this.amountTextBox2.BackColor = System.Drawing.Color.White;
            this.amountTextBox2.Border.Class = DefaultValues.GetString(32077);
            this.amountTextBox2.Border.CornerType = ((DevComponents.DotNetBar.eCornerType)(ConstantResolver.ReadInt32(34240)));
            this.amountTextBox2.CharacterCasing = ((System.Windows.Forms.CharacterCasing)(ConstantResolver.ReadInt32(34244)));
            this.amountTextBox2.DisabledBackColor = System.Drawing.Color.WhiteSmoke;
            this.amountTextBox2.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(34248), ((System.Drawing.FontStyle)(ConstantResolver.ReadInt32(34252))), ((System.Drawing.GraphicsUnit)(ConstantResolver.ReadInt32(34256))), ((byte)(ConstantResolver.ReadInt32(34260))));
            this.amountTextBox2.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(34264), ConstantResolver.ReadInt32(34268));
            this.amountTextBox2.MaxLength = ConstantResolver.ReadInt32(34272);
            this.amountTextBox2.Name = DefaultValues.GetString(83578);
            this.amountTextBox2.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(34276), ConstantResolver.ReadInt32(34280));
            this.amountTextBox2.TabIndex = ConstantResolver.ReadInt32(34284);

            this.dateTextBox.BackColor = System.Drawing.Color.White;
            this.dateTextBox.Border.Class = DefaultValues.GetString(32077);
            this.dateTextBox.Border.CornerType = ((DevComponents.DotNetBar.eCornerType)(ConstantResolver.ReadInt32(34288)));
            this.dateTextBox.DisabledBackColor = System.Drawing.SystemColors.ControlLight;
            this.dateTextBox.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(34292), ConstantResolver.ReadInt32(34296));
            this.dateTextBox.Name = DefaultValues.GetString(56626);
            this.dateTextBox.ReadOnly = ConstantResolver.ReadInt32(34300) != 0;
            this.dateTextBox.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(34304), ConstantResolver.ReadInt32(34308));
            this.dateTextBox.TabIndex = ConstantResolver.ReadInt32(34312);

            this.descriptionTextBox.BackColor = System.Drawing.Color.White;
            this.descriptionTextBox.Border.Class = DefaultValues.GetString(32077);
            this.descriptionTextBox.Border.CornerType = ((DevComponents.DotNetBar.eCornerType)(ConstantResolver.ReadInt32(34316)));
            this.descriptionTextBox.CharacterCasing = ((System.Windows.Forms.CharacterCasing)(ConstantResolver.ReadInt32(34320)));
            this.descriptionTextBox.DisabledBackColor = System.Drawing.Color.WhiteSmoke;
            this.descriptionTextBox.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(34324), ((System.Drawing.FontStyle)(ConstantResolver.ReadInt32(34328))), ((System.Drawing.GraphicsUnit)(ConstantResolver.ReadInt32(34332))), ((byte)(ConstantResolver.ReadInt32(34336))));
            this.descriptionTextBox.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(34340), ConstantResolver.ReadInt32(34344));
            this.descriptionTextBox.MaxLength = ConstantResolver.ReadInt32(34348);
            this.descriptionTextBox.Name = DefaultValues.GetString(52338);
            this.descriptionTextBox.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(34352), ConstantResolver.ReadInt32(34356));
            this.descriptionTextBox.TabIndex = ConstantResolver.ReadInt32(34360);

            this.saveButton.AccessibleRole = ((System.Windows.Forms.AccessibleRole)(ConstantResolver.ReadInt32(34364)));
            this.saveButton.ColorTable = ((DevComponents.DotNetBar.eButtonColor)(ConstantResolver.ReadInt32(34368)));
            this.saveButton.Enabled = ConstantResolver.ReadInt32(34372) != 0;
            this.saveButton.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(34376), ConstantResolver.ReadInt32(34380));
            this.saveButton.Name = DefaultValues.GetString(40953);
            this.saveButton.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(34384), ConstantResolver.ReadInt32(34388));
            this.saveButton.Style = ((DevComponents.DotNetBar.eDotNetBarStyle)(ConstantResolver.ReadInt32(34392)));
            this.saveButton.TabIndex = ConstantResolver.ReadInt32(34396);
            this.saveButton.Text = DefaultValues.GetString(40982);
            this.saveButton.Click += new System.EventHandler(this.SaveChanges);

            this.label7.AutoSize = ConstantResolver.ReadInt32(34400) != 0;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.BackgroundStyle.CornerType = ((DevComponents.DotNetBar.eCornerType)(ConstantResolver.ReadInt32(34404)));
            this.label7.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(34408), ((System.Drawing.FontStyle)(ConstantResolver.ReadInt32(34412))), ((System.Drawing.GraphicsUnit)(ConstantResolver.ReadInt32(34416))), ((byte)(ConstantResolver.ReadInt32(34420))));
            this.label7.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(34424), ConstantResolver.ReadInt32(34428));
            this.label7.Name = DefaultValues.GetString(31805);
            this.label7.RightToLeft = ((System.Windows.Forms.RightToLeft)(ConstantResolver.ReadInt32(34432)));
            this.label7.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(34436), ConstantResolver.ReadInt32(34440));
            this.label7.TabIndex = ConstantResolver.ReadInt32(34444);
            this.label7.Text = DefaultValues.GetString(56943);

            this.closeButton.AccessibleRole = ((System.Windows.Forms.AccessibleRole)(ConstantResolver.ReadInt32(34448)));
            this.closeButton.ColorTable = ((DevComponents.DotNetBar.eButtonColor)(ConstantResolver.ReadInt32(34452)));
            this.closeButton.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(34456), ConstantResolver.ReadInt32(34460));
            this.closeButton.Name = DefaultValues.GetString(40100);
            this.closeButton.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(34464), ConstantResolver.ReadInt32(34468));
            this.closeButton.Style = ((DevComponents.DotNetBar.eDotNetBarStyle)(ConstantResolver.ReadInt32(34472)));
            this.closeButton.TabIndex = ConstantResolver.ReadInt32(34476);
            this.closeButton.Text = DefaultValues.GetString(56667);
            this.closeButton.Click += new System.EventHandler(this.ResetClicked);

            this.label8.AutoSize = ConstantResolver.ReadInt32(34480) != 0;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.BackgroundStyle.CornerType = ((DevComponents.DotNetBar.eCornerType)(ConstantResolver.ReadInt32(34484)));
            this.label8.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(34488), ((System.Drawing.FontStyle)(ConstantResolver.ReadInt32(34492))), ((System.Drawing.GraphicsUnit)(ConstantResolver.ReadInt32(34496))), ((byte)(ConstantResolver.ReadInt32(34500))));
            this.label8.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(34504), ConstantResolver.ReadInt32(34508));
            this.label8.Name = DefaultValues.GetString(56821);
            this.label8.RightToLeft = ((System.Windows.Forms.RightToLeft)(ConstantResolver.ReadInt32(34512)));
            this.label8.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(34516), ConstantResolver.ReadInt32(34520));
            this.label8.TabIndex = ConstantResolver.ReadInt32(34524);
            this.label8.Text = DefaultValues.GetString(83609);

            this.dateInput.BackgroundStyle.Class = DefaultValues.GetString(38327);
            this.dateInput.BackgroundStyle.CornerType = ((DevComponents.DotNetBar.eCornerType)(ConstantResolver.ReadInt32(34528)));
            this.dateInput.ButtonDropDown.Shortcut = ((DevComponents.DotNetBar.eShortcut)(ConstantResolver.ReadInt32(34532)));
            this.dateInput.ButtonDropDown.Visible = ConstantResolver.ReadInt32(34536) != 0;
            this.dateInput.CustomFormat = DefaultValues.GetString(56730);
            this.dateInput.DateTimeSelectorVisibility = ((DevComponents.Editors.DateTimeAdv.eDateTimeSelectorVisibility)(ConstantResolver.ReadInt32(34540)));
            this.dateInput.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(34544), ((System.Drawing.FontStyle)(ConstantResolver.ReadInt32(34548))), ((System.Drawing.GraphicsUnit)(ConstantResolver.ReadInt32(34552))), ((byte)(ConstantResolver.ReadInt32(34556))));
            this.dateInput.IsPopupCalendarOpen = ConstantResolver.ReadInt32(34560) != 0;
            this.dateInput.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(34564), ConstantResolver.ReadInt32(34568));
            this.dateInput.MonthCalendar.BackgroundStyle.CornerType = ((DevComponents.DotNetBar.eCornerType)(ConstantResolver.ReadInt32(34572)));
            this.dateInput.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(ConstantResolver.ReadInt32(34576)));
            this.dateInput.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = ConstantResolver.ReadInt32(34580);
            this.dateInput.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(ConstantResolver.ReadInt32(34584)));
            this.dateInput.MonthCalendar.CommandsBackgroundStyle.BorderTop = ((DevComponents.DotNetBar.eStyleBorderType)(ConstantResolver.ReadInt32(34588)));
            this.dateInput.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(ConstantResolver.ReadInt32(34592)));
            this.dateInput.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = ConstantResolver.ReadInt32(34596);
            this.dateInput.MonthCalendar.CommandsBackgroundStyle.CornerType = ((DevComponents.DotNetBar.eCornerType)(ConstantResolver.ReadInt32(34600)));
            this.dateInput.MonthCalendar.DisplayMonth = new System.DateTime(ConstantResolver.ReadInt32(34604), ConstantResolver.ReadInt32(34608), ConstantResolver.ReadInt32(34612), ConstantResolver.ReadInt32(34616), ConstantResolver.ReadInt32(34620), ConstantResolver.ReadInt32(34624), ConstantResolver.ReadInt32(34628));
            this.dateInput.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(ConstantResolver.ReadInt32(34632)));
            this.dateInput.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = ConstantResolver.ReadInt32(34636);
            this.dateInput.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(ConstantResolver.ReadInt32(34640)));
            this.dateInput.MonthCalendar.NavigationBackgroundStyle.CornerType = ((DevComponents.DotNetBar.eCornerType)(ConstantResolver.ReadInt32(34644)));
            this.dateInput.Name = DefaultValues.GetString(56747);
            this.dateInput.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(34648), ConstantResolver.ReadInt32(34652));
            this.dateInput.Style = ((DevComponents.DotNetBar.eDotNetBarStyle)(ConstantResolver.ReadInt32(34656)));
            this.dateInput.TabIndex = ConstantResolver.ReadInt32(34660);

            this.label9.AutoSize = ConstantResolver.ReadInt32(34664) != 0;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.BackgroundStyle.CornerType = ((DevComponents.DotNetBar.eCornerType)(ConstantResolver.ReadInt32(34668)));
            this.label9.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(34672), ((System.Drawing.FontStyle)(ConstantResolver.ReadInt32(34676))), ((System.Drawing.GraphicsUnit)(ConstantResolver.ReadInt32(34680))), ((byte)(ConstantResolver.ReadInt32(34684))));
            this.label9.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(34688), ConstantResolver.ReadInt32(34692));
            this.label9.Name = DefaultValues.GetString(31949);
            this.label9.RightToLeft = ((System.Windows.Forms.RightToLeft)(ConstantResolver.ReadInt32(34696)));
            this.label9.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(34700), ConstantResolver.ReadInt32(34704));
            this.label9.TabIndex = ConstantResolver.ReadInt32(34708);
            this.label9.Text = DefaultValues.GetString(56812);

            this.noteTextBox.BackColor = System.Drawing.Color.White;
            this.noteTextBox.Border.Class = DefaultValues.GetString(32077);
            this.noteTextBox.Border.CornerType = ((DevComponents.DotNetBar.eCornerType)(ConstantResolver.ReadInt32(34712)));
            this.noteTextBox.CharacterCasing = ((System.Windows.Forms.CharacterCasing)(ConstantResolver.ReadInt32(34716)));
            this.noteTextBox.DisabledBackColor = System.Drawing.Color.WhiteSmoke;
            this.noteTextBox.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(34720), ((System.Drawing.FontStyle)(ConstantResolver.ReadInt32(34724))), ((System.Drawing.GraphicsUnit)(ConstantResolver.ReadInt32(34728))), ((byte)(ConstantResolver.ReadInt32(34732))));
            this.noteTextBox.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(34736), ConstantResolver.ReadInt32(34740));
            this.noteTextBox.MaxLength = ConstantResolver.ReadInt32(34744);
            this.noteTextBox.Name = DefaultValues.GetString(52520);
            this.noteTextBox.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(34748), ConstantResolver.ReadInt32(34752));
            this.noteTextBox.TabIndex = ConstantResolver.ReadInt32(34756);

            this.detailsPanel.CanvasColor = System.Drawing.Color.Transparent;
            this.detailsPanel.ColorSchemeStyle = ((DevComponents.DotNetBar.eDotNetBarStyle)(ConstantResolver.ReadInt32(34760)));
            this.detailsPanel.Controls.Add(this.lineItemsGrid);
            this.detailsPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.detailsPanel.Dock = ((System.Windows.Forms.DockStyle)(ConstantResolver.ReadInt32(34764)));
            this.detailsPanel.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(34768), ConstantResolver.ReadInt32(34772));
            this.detailsPanel.Name = DefaultValues.GetString(55906);
            this.detailsPanel.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(34776), ConstantResolver.ReadInt32(34780));
            this.detailsPanel.Style.Alignment = ((System.Drawing.StringAlignment)(ConstantResolver.ReadInt32(34784)));
            this.detailsPanel.Style.BackColor1.Alpha = ((byte)(ConstantResolver.ReadInt32(34788)));
            this.detailsPanel.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.detailsPanel.Style.BackColor2.Alpha = ((byte)(ConstantResolver.ReadInt32(34792)));
            this.detailsPanel.Style.BackColor2.Color = System.Drawing.Color.Transparent;
            this.detailsPanel.Style.BorderColor.ColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(ConstantResolver.ReadInt32(34796)));
            this.detailsPanel.Style.ForeColor.ColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(ConstantResolver.ReadInt32(34800)));
            this.detailsPanel.Style.GradientAngle = ConstantResolver.ReadInt32(34804);
            this.detailsPanel.TabIndex = ConstantResolver.ReadInt32(34808);
            this.detailsPanel.Enabled = ConstantResolver.ReadInt32(34812) != 0;

            this.lineItemsGrid.AllowUserToAddRows = ConstantResolver.ReadInt32(34816) != 0;
            this.lineItemsGrid.AllowUserToDeleteRows = ConstantResolver.ReadInt32(34820) != 0;
            this.lineItemsGrid.AllowUserToResizeColumns = ConstantResolver.ReadInt32(34824) != 0;
            this.lineItemsGrid.AllowUserToResizeRows = ConstantResolver.ReadInt32(34828) != 0;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(ConstantResolver.ReadInt32(34832), ConstantResolver.ReadInt32(34836), ConstantResolver.ReadInt32(34840));
            this.lineItemsGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.lineItemsGrid.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle6.Alignment = ((System.Windows.Forms.DataGridViewContentAlignment)(ConstantResolver.ReadInt32(34844)));
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(34848), ((System.Drawing.FontStyle)(ConstantResolver.ReadInt32(34852))), ((System.Drawing.GraphicsUnit)(ConstantResolver.ReadInt32(34856))), ((byte)(ConstantResolver.ReadInt32(34860))));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.WrapMode = ((System.Windows.Forms.DataGridViewTriState)(ConstantResolver.ReadInt32(34864)));
            this.lineItemsGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.lineItemsGrid.ColumnHeadersHeightSizeMode = ((System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode)(ConstantResolver.ReadInt32(34868)));
            this.lineItemsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.lineColumn1,
            this.lineColumn2,
            this.lineColumn3,
            this.lineColumn4,
            this.lineColumn5,
            this.lineColumn6,
            this.lineColumn7,
            this.lineColumn8});
            dataGridViewCellStyle7.Alignment = ((System.Windows.Forms.DataGridViewContentAlignment)(ConstantResolver.ReadInt32(34908)));
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(34912), ((System.Drawing.FontStyle)(ConstantResolver.ReadInt32(34916))), ((System.Drawing.GraphicsUnit)(ConstantResolver.ReadInt32(34920))), ((byte)(ConstantResolver.ReadInt32(34924))));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.WrapMode = ((System.Windows.Forms.DataGridViewTriState)(ConstantResolver.ReadInt32(34928)));
            this.lineItemsGrid.DefaultCellStyle = dataGridViewCellStyle7;
            this.lineItemsGrid.Dock = ((System.Windows.Forms.DockStyle)(ConstantResolver.ReadInt32(34932)));
            this.lineItemsGrid.EditMode = ((System.Windows.Forms.DataGridViewEditMode)(ConstantResolver.ReadInt32(34936)));
            this.lineItemsGrid.GridColor = System.Drawing.Color.FromArgb(ConstantResolver.ReadInt32(34940), ConstantResolver.ReadInt32(34944), ConstantResolver.ReadInt32(34948));
            this.lineItemsGrid.HighlightSelectedColumnHeaders = ConstantResolver.ReadInt32(34952) != 0;
            this.lineItemsGrid.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(34956), ConstantResolver.ReadInt32(34960));
            this.lineItemsGrid.Name = DefaultValues.GetString(55931);
            this.lineItemsGrid.ReadOnly = ConstantResolver.ReadInt32(34964) != 0;
            dataGridViewCellStyle8.Alignment = ((System.Windows.Forms.DataGridViewContentAlignment)(ConstantResolver.ReadInt32(34968)));
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(34972), ((System.Drawing.FontStyle)(ConstantResolver.ReadInt32(34976))), ((System.Drawing.GraphicsUnit)(ConstantResolver.ReadInt32(34980))), ((byte)(ConstantResolver.ReadInt32(34984))));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.WrapMode = ((System.Windows.Forms.DataGridViewTriState)(ConstantResolver.ReadInt32(34988)));
            this.lineItemsGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.lineItemsGrid.RowHeadersVisible = ConstantResolver.ReadInt32(34992) != 0;
            this.lineItemsGrid.SelectionMode = ((System.Windows.Forms.DataGridViewSelectionMode)(ConstantResolver.ReadInt32(34996)));
            this.lineItemsGrid.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(35000), ConstantResolver.ReadInt32(35004));
            this.lineItemsGrid.TabIndex = ConstantResolver.ReadInt32(35008);
            this.lineItemsGrid.UseCustomBackgroundColor = ConstantResolver.ReadInt32(35012) != 0;

            this.lineColumn1.AutoSizeMode = ((System.Windows.Forms.DataGridViewAutoSizeColumnMode)(ConstantResolver.ReadInt32(35016)));
            this.lineColumn1.DataPropertyName = DefaultValues.GetString(9535);
            this.lineColumn1.HeaderText = DefaultValues.GetString(18743);
            this.lineColumn1.Name = DefaultValues.GetString(9535);
            this.lineColumn1.ReadOnly = ConstantResolver.ReadInt32(35020) != 0;

            this.lineColumn2.DataPropertyName = DefaultValues.GetString(9611);
            this.lineColumn2.HeaderText = DefaultValues.GetString(36302);
            this.lineColumn2.Name = DefaultValues.GetString(9611);
            this.lineColumn2.ReadOnly = ConstantResolver.ReadInt32(35024) != 0;
            this.lineColumn2.Width = ConstantResolver.ReadInt32(35028);

            this.lineColumn3.DataPropertyName = DefaultValues.GetString(9577);
            this.lineColumn3.HeaderText = DefaultValues.GetString(18802);
            this.lineColumn3.Name = DefaultValues.GetString(9577);
            this.lineColumn3.ReadOnly = ConstantResolver.ReadInt32(35032) != 0;
            this.lineColumn3.Width = ConstantResolver.ReadInt32(35036);

            this.lineColumn4.DataPropertyName = DefaultValues.GetString(9479);
            this.lineColumn4.HeaderText = DefaultValues.GetString(37299);
            this.lineColumn4.Name = DefaultValues.GetString(9479);
            this.lineColumn4.ReadOnly = ConstantResolver.ReadInt32(35040) != 0;
            this.lineColumn4.Width = ConstantResolver.ReadInt32(35044);

            this.lineColumn5.DataPropertyName = DefaultValues.GetString(9425);
            this.lineColumn5.HeaderText = DefaultValues.GetString(56016);
            this.lineColumn5.Name = DefaultValues.GetString(9425);
            this.lineColumn5.ReadOnly = ConstantResolver.ReadInt32(35048) != 0;
            this.lineColumn5.Width = ConstantResolver.ReadInt32(35052);

            this.lineColumn6.DataPropertyName = DefaultValues.GetString(9649);
            this.lineColumn6.HeaderText = DefaultValues.GetString(37326);
            this.lineColumn6.Name = DefaultValues.GetString(9649);
            this.lineColumn6.ReadOnly = ConstantResolver.ReadInt32(35056) != 0;
            this.lineColumn6.Width = ConstantResolver.ReadInt32(35060);

            this.lineColumn7.DataPropertyName = DefaultValues.GetString(21243);
            this.lineColumn7.HeaderText = DefaultValues.GetString(56041);
            this.lineColumn7.Name = DefaultValues.GetString(56056);
            this.lineColumn7.ReadOnly = ConstantResolver.ReadInt32(35064) != 0;
            this.lineColumn7.Visible = ConstantResolver.ReadInt32(35068) != 0;

            this.lineColumn8.DataPropertyName = DefaultValues.GetString(40493);
            this.lineColumn8.HeaderText = DefaultValues.GetString(40493);
            this.lineColumn8.Name = DefaultValues.GetString(40493);
            this.lineColumn8.ReadOnly = ConstantResolver.ReadInt32(35072) != 0;
            this.lineColumn8.Visible = ConstantResolver.ReadInt32(35076) != 0;

            this.refreshTimer.Enabled = ConstantResolver.ReadInt32(35080) != 0;
            this.refreshTimer.Interval = ConstantResolver.ReadInt32(35084);
            this.refreshTimer.Tick += new System.EventHandler(this.OnFormShown);

            this.entryColumn1.AutoSizeMode = ((System.Windows.Forms.DataGridViewAutoSizeColumnMode)(ConstantResolver.ReadInt32(35088)));
            this.entryColumn1.DataPropertyName = DefaultValues.GetString(21243);
            this.entryColumn1.HeaderText = DefaultValues.GetString(56041);
            this.entryColumn1.Name = DefaultValues.GetString(2289);
            this.entryColumn1.ReadOnly = ConstantResolver.ReadInt32(35092) != 0;
            this.entryColumn1.Visible = ConstantResolver.ReadInt32(35096) != 0;

            this.entryColumn2.DataPropertyName = DefaultValues.GetString(57602);
            this.entryColumn2.HeaderText = DefaultValues.GetString(1394);
            this.entryColumn2.Name = DefaultValues.GetString(1394);
            this.entryColumn2.ReadOnly = ConstantResolver.ReadInt32(35100) != 0;
            this.entryColumn2.Visible = ConstantResolver.ReadInt32(35104) != 0;

            this.entryColumn3.DataPropertyName = DefaultValues.GetString(83626);
            this.entryColumn3.HeaderText = DefaultValues.GetString(59189);
            this.entryColumn3.Name = DefaultValues.GetString(59172);
            this.entryColumn3.ReadOnly = ConstantResolver.ReadInt32(35108) != 0;
            this.entryColumn3.Visible = ConstantResolver.ReadInt32(35112) != 0;

            this.entryColumn4.AutoSizeMode = ((System.Windows.Forms.DataGridViewAutoSizeColumnMode)(ConstantResolver.ReadInt32(35116)));
            this.entryColumn4.DataPropertyName = DefaultValues.GetString(20949);
            this.entryColumn4.HeaderText = DefaultValues.GetString(83651);
            this.entryColumn4.MinimumWidth = ConstantResolver.ReadInt32(35120);
            this.entryColumn4.Name = DefaultValues.GetString(20949);
            this.entryColumn4.ReadOnly = ConstantResolver.ReadInt32(35124) != 0;

            this.entryColumn5.DataPropertyName = DefaultValues.GetString(20909);
            this.entryColumn5.HeaderText = DefaultValues.GetString(24945);
            this.entryColumn5.Name = DefaultValues.GetString(20909);
            this.entryColumn5.ReadOnly = ConstantResolver.ReadInt32(35128) != 0;
            this.entryColumn5.Width = ConstantResolver.ReadInt32(35132);

            this.entryColumn6.DataPropertyName = DefaultValues.GetString(20928);
            this.entryColumn6.HeaderText = DefaultValues.GetString(57822);
            this.entryColumn6.Name = DefaultValues.GetString(20928);
            this.entryColumn6.ReadOnly = ConstantResolver.ReadInt32(35136) != 0;
            this.entryColumn6.Visible = ConstantResolver.ReadInt32(35140) != 0;
            this.entryColumn6.Width = ConstantResolver.ReadInt32(35144);

            this.entryColumn7.DataPropertyName = DefaultValues.GetString(57898);
            this.entryColumn7.HeaderText = DefaultValues.GetString(57898);
            this.entryColumn7.Name = DefaultValues.GetString(57898);
            this.entryColumn7.ReadOnly = ConstantResolver.ReadInt32(35148) != 0;
            this.entryColumn7.Visible = ConstantResolver.ReadInt32(35152) != 0;

            this.entryColumn8.DataPropertyName = DefaultValues.GetString(57972);
            dataGridViewCellStyle9.Alignment = ((System.Windows.Forms.DataGridViewContentAlignment)(ConstantResolver.ReadInt32(35156)));
            this.entryColumn8.DefaultCellStyle = dataGridViewCellStyle9;
            this.entryColumn8.HeaderText = DefaultValues.GetString(83672);
            this.entryColumn8.Name = DefaultValues.GetString(57995);
            this.entryColumn8.ReadOnly = ConstantResolver.ReadInt32(35160) != 0;
            this.entryColumn8.Width = ConstantResolver.ReadInt32(35164);

            this.entryColumn9.DataPropertyName = DefaultValues.GetString(59206);
            this.entryColumn9.HeaderText = DefaultValues.GetString(59206);
            this.entryColumn9.Name = DefaultValues.GetString(59206);
            this.entryColumn9.ReadOnly = ConstantResolver.ReadInt32(35168) != 0;
            this.entryColumn9.Visible = ConstantResolver.ReadInt32(35172) != 0;

            this.entryColumn10.DataPropertyName = DefaultValues.GetString(59238);
            this.entryColumn10.HeaderText = DefaultValues.GetString(59238);
            this.entryColumn10.Name = DefaultValues.GetString(59238);
            this.entryColumn10.ReadOnly = ConstantResolver.ReadInt32(35176) != 0;
            this.entryColumn10.Visible = ConstantResolver.ReadInt32(35180) != 0;

            this.entryColumn11.DataPropertyName = DefaultValues.GetString(59270);
            this.entryColumn11.HeaderText = DefaultValues.GetString(59270);
            this.entryColumn11.Name = DefaultValues.GetString(59270);
            this.entryColumn11.ReadOnly = ConstantResolver.ReadInt32(35184) != 0;
            this.entryColumn11.Visible = ConstantResolver.ReadInt32(35188) != 0;

            this.entryColumn12.DataPropertyName = DefaultValues.GetString(58057);
            this.entryColumn12.HeaderText = DefaultValues.GetString(48169);
            this.entryColumn12.Name = DefaultValues.GetString(48169);
            this.entryColumn12.ReadOnly = ConstantResolver.ReadInt32(35192) != 0;
            this.entryColumn12.Visible = ConstantResolver.ReadInt32(35196) != 0;

            this.AutoScaleDimensions = new System.Drawing.SizeF(ConstantResolver.ReadSingle(35200), ConstantResolver.ReadSingle(35204));
            this.AutoScaleMode = ((System.Windows.Forms.AutoScaleMode)(ConstantResolver.ReadInt32(35208)));
            this.Controls.Add(this.layoutPanel);
            this.Name = DefaultValues.GetString(45133);
            this.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(35212), ConstantResolver.ReadInt32(35216));
            this.Load += new System.EventHandler(this.OnDateChanged);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.layoutPanel.ResumeLayout(ConstantResolver.ReadInt32(35220) != 0);
            this.headerPanel.ResumeLayout(ConstantResolver.ReadInt32(35224) != 0);
            this.gridPanel.ResumeLayout(ConstantResolver.ReadInt32(35228) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.entryGrid)).EndInit();
            this.gridContextMenu.ResumeLayout(ConstantResolver.ReadInt32(35232) != 0);
            this.filterPanel.ResumeLayout(ConstantResolver.ReadInt32(35236) != 0);
            this.editPanel.ResumeLayout(ConstantResolver.ReadInt32(35240) != 0);
            this.editPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateInput)).EndInit();
            this.detailsPanel.ResumeLayout(ConstantResolver.ReadInt32(35244) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.lineItemsGrid)).EndInit();
            this.ResumeLayout(ConstantResolver.ReadInt32(35248) != 0);
        }
    }
}

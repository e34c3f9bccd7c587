namespace TelvoLio.QBMappings
{
    partial class QBitemsUC
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxType = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxCaliberGauge = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxModel = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxManufacturer = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxSku = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.qbComboBoxItem = new TelvoLio.QBControls.QBComboBox();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 108F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.textBoxType, 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.textBoxCaliberGauge, 2, 4);
            this.tableLayoutPanel2.Controls.Add(this.textBoxModel, 2, 5);
            this.tableLayoutPanel2.Controls.Add(this.textBoxManufacturer, 2, 6);
            this.tableLayoutPanel2.Controls.Add(this.textBoxSku, 2, 7);
            this.tableLayoutPanel2.Controls.Add(this.qbComboBoxItem, 2, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 9;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(400, 180);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // textBoxType
            // 
            // 
            // 
            // 
            this.textBoxType.Border.Class = "TextBoxBorder";
            this.textBoxType.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxType.Enabled = false;
            this.textBoxType.Location = new System.Drawing.Point(111, 86);
            this.textBoxType.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxType.Name = "textBoxType";
            this.textBoxType.ReadOnly = true;
            this.textBoxType.Size = new System.Drawing.Size(286, 23);
            this.textBoxType.TabIndex = 35;
            // 
            // textBoxCaliberGauge
            // 
            // 
            // 
            // 
            this.textBoxCaliberGauge.Border.Class = "TextBoxBorder";
            this.textBoxCaliberGauge.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxCaliberGauge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxCaliberGauge.Enabled = false;
            this.textBoxCaliberGauge.Location = new System.Drawing.Point(111, 113);
            this.textBoxCaliberGauge.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxCaliberGauge.Name = "textBoxCaliberGauge";
            this.textBoxCaliberGauge.ReadOnly = true;
            this.textBoxCaliberGauge.Size = new System.Drawing.Size(286, 23);
            this.textBoxCaliberGauge.TabIndex = 37;
            // 
            // textBoxModel
            // 
            // 
            // 
            // 
            this.textBoxModel.Border.Class = "TextBoxBorder";
            this.textBoxModel.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxModel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxModel.Enabled = false;
            this.textBoxModel.Location = new System.Drawing.Point(111, 140);
            this.textBoxModel.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxModel.Name = "textBoxModel";
            this.textBoxModel.ReadOnly = true;
            this.textBoxModel.Size = new System.Drawing.Size(286, 23);
            this.textBoxModel.TabIndex = 39;
            // 
            // textBoxManufacturer
            // 
            // 
            // 
            // 
            this.textBoxManufacturer.Border.Class = "TextBoxBorder";
            this.textBoxManufacturer.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxManufacturer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxManufacturer.Enabled = false;
            this.textBoxManufacturer.Location = new System.Drawing.Point(111, 167);
            this.textBoxManufacturer.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxManufacturer.Name = "textBoxManufacturer";
            this.textBoxManufacturer.ReadOnly = true;
            this.textBoxManufacturer.Size = new System.Drawing.Size(286, 23);
            this.textBoxManufacturer.TabIndex = 41;
            // 
            // textBoxSku
            // 
            // 
            // 
            // 
            this.textBoxSku.Border.Class = "TextBoxBorder";
            this.textBoxSku.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxSku.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxSku.Enabled = false;
            this.textBoxSku.Location = new System.Drawing.Point(111, 194);
            this.textBoxSku.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxSku.Name = "textBoxSku";
            this.textBoxSku.ReadOnly = true;
            this.textBoxSku.Size = new System.Drawing.Size(286, 23);
            this.textBoxSku.TabIndex = 43;
            // 
            // qbComboBoxItem
            // 
            this.qbComboBoxItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qbComboBoxItem.FormattingEnabled = true;
            this.qbComboBoxItem.Importer = "";
            this.qbComboBoxItem.ItemDescription = "";
            this.qbComboBoxItem.ItemId = "";
            this.qbComboBoxItem.Location = new System.Drawing.Point(111, 29);
            this.qbComboBoxItem.Margin = new System.Windows.Forms.Padding(2);
            this.qbComboBoxItem.Name = "qbComboBoxItem";
            this.qbComboBoxItem.Size = new System.Drawing.Size(286, 22);
            this.qbComboBoxItem.TabIndex = 45;
            this.qbComboBoxItem.SelectedIndexChanged += new System.EventHandler(this.qbComboBoxItem_SelectedIndexChanged);
            // 
            // QBitemsUC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Enabled = false;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "QBitemsUC";
            this.Size = new System.Drawing.Size(400, 180);
            this.Visible = false;
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        public DevComponents.DotNetBar.Controls.TextBoxX textBoxType;
        public DevComponents.DotNetBar.Controls.TextBoxX textBoxCaliberGauge;
        public DevComponents.DotNetBar.Controls.TextBoxX textBoxModel;
        public DevComponents.DotNetBar.Controls.TextBoxX textBoxManufacturer;
        public DevComponents.DotNetBar.Controls.TextBoxX textBoxSku;
        public QBControls.QBComboBox qbComboBoxItem;
    }
}

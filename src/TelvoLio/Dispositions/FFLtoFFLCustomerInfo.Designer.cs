using TelvoLio.Controls;

namespace TelvoLio.Dispositions
{
    partial class FFLtoFFLCustomerInfo
    {
        private System.ComponentModel.IContainer components = null;

        public TextBoxBase textBoxXCustomerName;
        public TextBoxBase textBoxXTotal;
        public TextBoxBase textBoxXCustomerPhone;
        public TextBoxBase textBoxXOther;
        public TextBoxBase textBoxXRef;
        public TextBoxBase textBoxXShipping;
        public TextBoxBase textBoxXPrice;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.buttonXOK = new DevComponents.DotNetBar.ButtonX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.textBoxXCustomerName = new TelvoLio.Controls.TextBoxBase();
            this.textBoxXTotal = new TelvoLio.Controls.TextBoxBase();
            this.textBoxXCustomerPhone = new TelvoLio.Controls.TextBoxBase();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.textBoxXOther = new TelvoLio.Controls.TextBoxBase();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.textBoxXRef = new TelvoLio.Controls.TextBoxBase();
            this.textBoxXShipping = new TelvoLio.Controls.TextBoxBase();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.textBoxXPrice = new TelvoLio.Controls.TextBoxBase();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.buttonXOK);
            this.panelEx1.Controls.Add(this.labelX8);
            this.panelEx1.Controls.Add(this.textBoxXCustomerName);
            this.panelEx1.Controls.Add(this.textBoxXTotal);
            this.panelEx1.Controls.Add(this.textBoxXCustomerPhone);
            this.panelEx1.Controls.Add(this.labelX5);
            this.panelEx1.Controls.Add(this.labelX4);
            this.panelEx1.Controls.Add(this.textBoxXOther);
            this.panelEx1.Controls.Add(this.labelX11);
            this.panelEx1.Controls.Add(this.labelX3);
            this.panelEx1.Controls.Add(this.textBoxXRef);
            this.panelEx1.Controls.Add(this.textBoxXShipping);
            this.panelEx1.Controls.Add(this.labelX7);
            this.panelEx1.Controls.Add(this.labelX12);
            this.panelEx1.Controls.Add(this.textBoxXPrice);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(649, 285);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.None;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // buttonXOK
            // 
            this.buttonXOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXOK.ColorTable = DevComponents.DotNetBar.eButtonColor.Blue;
            this.buttonXOK.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonXOK.Location = new System.Drawing.Point(275, 248);
            this.buttonXOK.Name = "buttonXOK";
            this.buttonXOK.Size = new System.Drawing.Size(100, 24);
            this.buttonXOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.buttonXOK.TabIndex = 17;
            this.buttonXOK.Text = "Continue";
            this.buttonXOK.Click += new System.EventHandler(this.buttonXOK_Click);
            // 
            // labelX8
            // 
            this.labelX8.AutoSize = false;
            // 
            // 
            // 
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.Location = new System.Drawing.Point(9, 2);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(632, 23);
            this.labelX8.TabIndex = 8;
            this.labelX8.Text = "This FFL has requested additional information from the acquiring FFL.";
            this.labelX8.Visible = false;
            // 
            // textBoxXCustomerName
            // 
            this.textBoxXCustomerName.Border.Class = "TextBoxBorder";
            this.textBoxXCustomerName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxXCustomerName.ButtonCustom.Tooltip = "";
            this.textBoxXCustomerName.ButtonCustom2.Tooltip = "";
            this.textBoxXCustomerName.CausesValidation = false;
            this.textBoxXCustomerName.EnabledOriginal = true;
            this.textBoxXCustomerName.Location = new System.Drawing.Point(14, 50);
            this.textBoxXCustomerName.Name = "textBoxXCustomerName";
            this.textBoxXCustomerName.ShortcutsEnabled = false;
            this.textBoxXCustomerName.Size = new System.Drawing.Size(274, 23);
            this.textBoxXCustomerName.TabIndex = 1;
            this.textBoxXCustomerName.WatermarkText = "";
            this.textBoxXCustomerName.MarkText = MarkTextEnum.None;
            this.textBoxXCustomerName.Leave += new System.EventHandler(this.textBoxXCustomerName_Leave);
            // 
            // textBoxXTotal
            // 
            this.textBoxXTotal.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxXTotal.Border.Class = "TextBoxBorder";
            this.textBoxXTotal.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxXTotal.ButtonCustom.Tooltip = "";
            this.textBoxXTotal.ButtonCustom2.Tooltip = "";
            this.textBoxXTotal.EnabledOriginal = true;
            this.textBoxXTotal.Location = new System.Drawing.Point(362, 216);
            this.textBoxXTotal.MaxLength = 20;
            this.textBoxXTotal.Name = "textBoxXTotalPrice";
            this.textBoxXTotal.ReadOnly = true;
            this.textBoxXTotal.ShortcutsEnabled = false;
            this.textBoxXTotal.Size = new System.Drawing.Size(274, 23);
            this.textBoxXTotal.TabIndex = 100202;
            this.textBoxXTotal.Visible = false;
            // 
            // textBoxXCustomerPhone
            // 
            this.textBoxXCustomerPhone.Border.Class = "TextBoxBorder";
            this.textBoxXCustomerPhone.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxXCustomerPhone.ButtonCustom.Tooltip = "";
            this.textBoxXCustomerPhone.ButtonCustom2.Tooltip = "";
            this.textBoxXCustomerPhone.ControlsNormalType = ControlTypeEnum.PhoneNumber;
            this.textBoxXCustomerPhone.EnabledOriginal = true;
            this.textBoxXCustomerPhone.Location = new System.Drawing.Point(362, 50);
            this.textBoxXCustomerPhone.MaxLength = 14;
            this.textBoxXCustomerPhone.Name = "textBoxXCustomerPhone";
            this.textBoxXCustomerPhone.ShortcutsEnabled = false;
            this.textBoxXCustomerPhone.Size = new System.Drawing.Size(273, 23);
            this.textBoxXCustomerPhone.TabIndex = 100216;
            this.textBoxXCustomerPhone.WatermarkText = "";
            this.textBoxXCustomerPhone.MarkText = MarkTextEnum.None;
            this.textBoxXCustomerPhone.TextChanged += new System.EventHandler(this.TextBoxXCustomerPhone_TextChanged);
            this.textBoxXCustomerPhone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxXCustomerPhone_KeyPress);
            // 
            // labelX5
            // 
            this.labelX5.AutoSize = false;
            // 
            // 
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Location = new System.Drawing.Point(362, 30);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(274, 20);
            this.labelX5.TabIndex = 9;
            this.labelX5.Text = "Customer Phone";
            this.labelX5.Visible = false;
            // 
            // labelX4
            // 
            this.labelX4.AutoSize = false;
            // 
            // 
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(14, 79);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(274, 20);
            this.labelX4.TabIndex = 10;
            this.labelX4.Text = "Other fees";
            // 
            // textBoxXOther
            // 
            this.textBoxXOther.Border.Class = "TextBoxBorder";
            this.textBoxXOther.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxXOther.ButtonCustom.Tooltip = "";
            this.textBoxXOther.ButtonCustom2.Tooltip = "";
            this.textBoxXOther.EnabledOriginal = true;
            this.textBoxXOther.Location = new System.Drawing.Point(14, 99);
            this.textBoxXOther.MaxLength = 12;
            this.textBoxXOther.Name = "textBoxXOther";
            this.textBoxXOther.ShortcutsEnabled = false;
            this.textBoxXOther.Size = new System.Drawing.Size(274, 23);
            this.textBoxXOther.TabIndex = 4;
            this.textBoxXOther.Visible = false;
            this.textBoxXOther.WatermarkText = "";
            this.textBoxXOther.MarkText = MarkTextEnum.None;
            this.textBoxXOther.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxXOther_KeyPress);
            this.textBoxXOther.Leave += new System.EventHandler(this.textBoxXOther_Leave);
            // 
            // labelX11
            // 
            this.labelX11.AutoSize = false;
            // 
            // 
            // 
            this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX11.Location = new System.Drawing.Point(362, 79);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(274, 20);
            this.labelX11.TabIndex = 11;
            this.labelX11.Text = "Reference Number";
            // 
            // labelX3
            // 
            this.labelX3.AutoSize = false;
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(14, 123);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(272, 20);
            this.labelX3.TabIndex = 12;
            this.labelX3.Text = "Sales Tax";
            this.labelX3.Visible = false;
            // 
            // textBoxXRef
            // 
            this.textBoxXRef.Border.Class = "TextBoxBorder";
            this.textBoxXRef.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxXRef.ButtonCustom.Tooltip = "";
            this.textBoxXRef.ButtonCustom2.Tooltip = "";
            this.textBoxXRef.EnabledOriginal = true;
            this.textBoxXRef.Location = new System.Drawing.Point(362, 99);
            this.textBoxXRef.MaxLength = 50;
            this.textBoxXRef.Name = "textBoxXRef";
            this.textBoxXRef.ShortcutsEnabled = false;
            this.textBoxXRef.Size = new System.Drawing.Size(274, 23);
            this.textBoxXRef.TabIndex = 5;
            this.textBoxXRef.Visible = false;
            this.textBoxXRef.WatermarkText = "";
            this.textBoxXRef.MarkText = MarkTextEnum.None;
            // 
            // textBoxXShipping
            // 
            this.textBoxXShipping.Border.Class = "TextBoxBorder";
            this.textBoxXShipping.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxXShipping.ButtonCustom.Tooltip = "";
            this.textBoxXShipping.ButtonCustom2.Tooltip = "";
            this.textBoxXShipping.EnabledOriginal = true;
            this.textBoxXShipping.Location = new System.Drawing.Point(14, 142);
            this.textBoxXShipping.MaxLength = 12;
            this.textBoxXShipping.Name = "textBoxXShipping";
            this.textBoxXShipping.ShortcutsEnabled = false;
            this.textBoxXShipping.Size = new System.Drawing.Size(274, 23);
            this.textBoxXShipping.TabIndex = 6;
            this.textBoxXShipping.Visible = false;
            this.textBoxXShipping.WatermarkText = "";
            this.textBoxXShipping.MarkText = MarkTextEnum.None;
            this.textBoxXShipping.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxXShipping_KeyPress);
            this.textBoxXShipping.Leave += new System.EventHandler(this.textBoxXShipping_Leave);
            // 
            // labelX7
            // 
            this.labelX7.AutoSize = false;
            // 
            // 
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Location = new System.Drawing.Point(362, 123);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(274, 20);
            this.labelX7.TabIndex = 13;
            this.labelX7.Text = "Shipping";
            this.labelX7.Visible = false;
            // 
            // labelX12
            // 
            this.labelX12.AutoSize = false;
            // 
            // 
            // 
            this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX12.Location = new System.Drawing.Point(362, 167);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(274, 20);
            this.labelX12.TabIndex = 14;
            this.labelX12.Text = "Sales Price";
            this.labelX12.Visible = false;
            // 
            // textBoxXPrice
            // 
            this.textBoxXPrice.Border.Class = "TextBoxBorder";
            this.textBoxXPrice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxXPrice.ButtonCustom.Tooltip = "";
            this.textBoxXPrice.ButtonCustom2.Tooltip = "";
            this.textBoxXPrice.EnabledOriginal = true;
            this.textBoxXPrice.Location = new System.Drawing.Point(14, 186);
            this.textBoxXPrice.MaxLength = 12;
            this.textBoxXPrice.Name = "textBoxXPrice";
            this.textBoxXPrice.ShortcutsEnabled = false;
            this.textBoxXPrice.Size = new System.Drawing.Size(274, 23);
            this.textBoxXPrice.TabIndex = 7;
            this.textBoxXPrice.Visible = false;
            this.textBoxXPrice.WatermarkText = "";
            this.textBoxXPrice.MarkText = MarkTextEnum.None;
            this.textBoxXPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxXPrice_KeyPress);
            this.textBoxXPrice.Leave += new System.EventHandler(this.textBoxXPrice_Leave);
            // 
            // FFLtoFFLCustomerInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(649, 285);
            this.ControlBox = false;
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FFLtoFFLCustomerInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Continuing this Disposition";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonX buttonXOK;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX12;
    }
}

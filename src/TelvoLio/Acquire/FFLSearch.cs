/*
 * Designer half of the same form: it builds the labels, read-only text boxes and two buttons,
 * wires the Load and Click handlers, and disposes the component container.
 */
namespace TelvoLio.Acquire
{
    partial class FFLSearch
    {
        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer container only on explicit disposal. The other half of the class
        /// calls Dispose directly to close the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The text boxes are read-only and skipped in tab order, so only the two buttons take
        /// input.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FFLSearch));
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.txtFoundName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnContinue = new DevComponents.DotNetBar.ButtonX();
            this.btnReturnToMainMenu = new DevComponents.DotNetBar.ButtonX();
            this.txtFoundAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.txtFoundCityStateZip = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.txtLicNum = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            //
            // labelX8
            //
            this.labelX8.AutoSize = true;
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.Location = new System.Drawing.Point(177, 46);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(136, 17);
            this.labelX8.TabIndex = 75;
            this.labelX8.Text = "Name In System:";
            this.labelX8.TextAlignment = System.Drawing.StringAlignment.Far;
            //
            // txtFoundName
            //
            this.txtFoundName.BackColor = System.Drawing.Color.White;
            this.txtFoundName.Border.Class = "TextBoxBorder";
            this.txtFoundName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFoundName.ForeColor = System.Drawing.Color.Black;
            this.txtFoundName.Location = new System.Drawing.Point(313, 43);
            this.txtFoundName.Name = "txtFoundName";
            this.txtFoundName.ReadOnly = true;
            this.txtFoundName.Size = new System.Drawing.Size(106, 20);
            this.txtFoundName.TabIndex = 74;
            this.txtFoundName.TabStop = false;
            //
            // btnContinue
            //
            this.btnContinue.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnContinue.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnContinue.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnContinue.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnContinue.Location = new System.Drawing.Point(140, 223);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(122, 49);
            this.btnContinue.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnContinue.TabIndex = 77;
            this.btnContinue.Text = "Continue";
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            //
            // btnReturnToMainMenu
            //
            this.btnReturnToMainMenu.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnReturnToMainMenu.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnReturnToMainMenu.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnReturnToMainMenu.Location = new System.Drawing.Point(268, 223);
            this.btnReturnToMainMenu.Name = "btnReturnToMainMenu";
            this.btnReturnToMainMenu.Size = new System.Drawing.Size(120, 49);
            this.btnReturnToMainMenu.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnReturnToMainMenu.TabIndex = 78;
            this.btnReturnToMainMenu.Text = "Return to Main Menu";
            this.btnReturnToMainMenu.Click += new System.EventHandler(this.btnReturnToMainMenu_Click);
            //
            // txtFoundAddress
            //
            this.txtFoundAddress.BackColor = System.Drawing.Color.White;
            this.txtFoundAddress.Border.Class = "TextBoxBorder";
            this.txtFoundAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFoundAddress.ForeColor = System.Drawing.Color.Black;
            this.txtFoundAddress.Location = new System.Drawing.Point(313, 69);
            this.txtFoundAddress.Name = "txtFoundAddress";
            this.txtFoundAddress.ReadOnly = true;
            this.txtFoundAddress.Size = new System.Drawing.Size(106, 20);
            this.txtFoundAddress.TabIndex = 79;
            this.txtFoundAddress.TabStop = false;
            //
            // labelX3
            //
            this.labelX3.AutoSize = true;
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(177, 69);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(136, 17);
            this.labelX3.TabIndex = 80;
            this.labelX3.Text = "Address In System:";
            this.labelX3.TextAlignment = System.Drawing.StringAlignment.Far;
            //
            // txtFoundCityStateZip
            //
            this.txtFoundCityStateZip.BackColor = System.Drawing.Color.White;
            this.txtFoundCityStateZip.Border.Class = "TextBoxBorder";
            this.txtFoundCityStateZip.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFoundCityStateZip.ForeColor = System.Drawing.Color.Black;
            this.txtFoundCityStateZip.Location = new System.Drawing.Point(313, 95);
            this.txtFoundCityStateZip.Name = "txtFoundCityStateZip";
            this.txtFoundCityStateZip.ReadOnly = true;
            this.txtFoundCityStateZip.Size = new System.Drawing.Size(106, 20);
            this.txtFoundCityStateZip.TabIndex = 81;
            this.txtFoundCityStateZip.TabStop = false;
            //
            // labelX2
            //
            this.labelX2.AutoSize = true;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(177, 95);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(136, 17);
            this.labelX2.TabIndex = 82;
            this.labelX2.Text = "City, State, Zip In System:";
            this.labelX2.TextAlignment = System.Drawing.StringAlignment.Far;
            //
            // txtLicNum
            //
            this.txtLicNum.BackColor = System.Drawing.Color.White;
            this.txtLicNum.Border.Class = "TextBoxBorder";
            this.txtLicNum.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtLicNum.ForeColor = System.Drawing.Color.Black;
            this.txtLicNum.Location = new System.Drawing.Point(313, 121);
            this.txtLicNum.Name = "txtLicNum";
            this.txtLicNum.ReadOnly = true;
            this.txtLicNum.Size = new System.Drawing.Size(106, 20);
            this.txtLicNum.TabIndex = 83;
            this.txtLicNum.TabStop = false;
            //
            // labelX6
            //
            this.labelX6.AutoSize = true;
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.Location = new System.Drawing.Point(177, 121);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(136, 17);
            this.labelX6.TabIndex = 84;
            this.labelX6.Text = "License # In System:";
            this.labelX6.TextAlignment = System.Drawing.StringAlignment.Far;
            //
            // labelX14
            //
            this.labelX14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX14.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelX14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.labelX14.Location = new System.Drawing.Point(10, 2);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(449, 38);
            this.labelX14.TabIndex = 100;
            this.labelX14.Text = "The desired FFL has already acquired in the past, please review the data below for" +
    " accuracy.";
            this.labelX14.TextAlignment = System.Drawing.StringAlignment.Center;
            //
            // FFLSearch
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 277);
            this.ControlBox = false;
            this.Controls.Add(this.labelX14);
            this.Controls.Add(this.txtLicNum);
            this.Controls.Add(this.labelX6);
            this.Controls.Add(this.txtFoundCityStateZip);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.txtFoundAddress);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.btnReturnToMainMenu);
            this.Controls.Add(this.btnContinue);
            this.Controls.Add(this.txtFoundName);
            this.Controls.Add(this.labelX8);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FFLSearch";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FFL Found";
            this.Load += new System.EventHandler(this.FFLSearch_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.Controls.TextBoxX txtFoundName;
        private DevComponents.DotNetBar.ButtonX btnContinue;
        private DevComponents.DotNetBar.ButtonX btnReturnToMainMenu;
        private DevComponents.DotNetBar.Controls.TextBoxX txtFoundAddress;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.TextBoxX txtFoundCityStateZip;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtLicNum;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX14;
    }
}

namespace TelvoLio.License
{
    public partial class PurchaseModule : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PurchaseModule));
            this.styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
            this.sideNav1 = new DevComponents.DotNetBar.Controls.SideNav();
            this.sideNavItem2 = new DevComponents.DotNetBar.Controls.SideNavItem();
            this.sideNavPanel2 = new DevComponents.DotNetBar.Controls.SideNavPanel();
            this.flpLicences = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlLicences = new System.Windows.Forms.Panel();
            this.ddlLicenceEmail = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.txtLicencesCount = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnLicencesAdd = new DevComponents.DotNetBar.ButtonX();
            this.lblLicencesEmail = new DevComponents.DotNetBar.LabelX();
            this.sideNavItem3 = new DevComponents.DotNetBar.Controls.SideNavItem();
            this.sideNavPanel3 = new DevComponents.DotNetBar.Controls.SideNavPanel();
            this.flpModules = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlModules = new System.Windows.Forms.Panel();
            this.ddlModulesEmail = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnModulesAdd = new DevComponents.DotNetBar.ButtonX();
            this.lblModulesEmail = new DevComponents.DotNetBar.LabelX();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.sideNav1.SuspendLayout();
            this.sideNavPanel2.SuspendLayout();
            this.pnlLicences.SuspendLayout();
            this.btnLicencesAdd.SuspendLayout();
            this.sideNavPanel3.SuspendLayout();
            this.pnlModules.SuspendLayout();
            this.btnModulesAdd.SuspendLayout();
            this.SuspendLayout();
            // sideNav1
            this.sideNav1.Controls.Add(this.sideNavPanel2);
            this.sideNav1.Controls.Add(this.sideNavPanel3);
            this.sideNav1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sideNav1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.sideNavItem2,
            this.sideNavItem3});
            this.sideNav1.Location = new System.Drawing.Point(0, 0);
            this.sideNav1.Name = "sideNav1";
            this.sideNav1.Size = new System.Drawing.Size(985, 505);
            this.sideNav1.TabIndex = 0;
            this.sideNav1.Text = "sideNav1";
            // sideNavItem2
            this.sideNavItem2.Checked = true;
            this.sideNavItem2.Name = "sideNavItem2";
            this.sideNavItem2.Panel = this.sideNavPanel2;
            this.sideNavItem2.Text = "Licenses";
            // sideNavPanel2
            this.sideNavPanel2.Controls.Add(this.flpLicences);
            this.sideNavPanel2.Controls.Add(this.pnlLicences);
            this.sideNavPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sideNavPanel2.Location = new System.Drawing.Point(0, 66);
            this.sideNavPanel2.Name = "sideNavPanel2";
            this.sideNavPanel2.Size = new System.Drawing.Size(985, 439);
            this.sideNavPanel2.TabIndex = 2;
            // flpLicences
            this.flpLicences.AutoScroll = true;
            this.flpLicences.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpLicences.Location = new System.Drawing.Point(0, 43);
            this.flpLicences.Name = "flpLicences";
            this.flpLicences.Size = new System.Drawing.Size(985, 396);
            this.flpLicences.TabIndex = 11;
            // pnlLicences
            this.pnlLicences.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlLicences.Controls.Add(this.ddlLicenceEmail);
            this.pnlLicences.Controls.Add(this.txtLicencesCount);
            this.pnlLicences.Controls.Add(this.btnLicencesAdd);
            this.pnlLicences.Controls.Add(this.lblLicencesEmail);
            this.pnlLicences.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLicences.Location = new System.Drawing.Point(0, 0);
            this.pnlLicences.Name = "pnlLicences";
            this.pnlLicences.Size = new System.Drawing.Size(985, 43);
            this.pnlLicences.TabIndex = 12;
            // ddlLicenceEmail
            this.ddlLicenceEmail.DisplayMember = "Text";
            this.ddlLicenceEmail.DropDownHeight = 106;
            this.ddlLicenceEmail.IntegralHeight = false;
            this.ddlLicenceEmail.ItemHeight = 14;
            this.ddlLicenceEmail.Location = new System.Drawing.Point(54, 7);
            this.ddlLicenceEmail.Name = "ddlLicenceEmail";
            this.ddlLicenceEmail.Size = new System.Drawing.Size(230, 20);
            this.ddlLicenceEmail.TabIndex = 2;
            // txtLicencesCount
            this.txtLicencesCount.Border.Class = "TextBoxBorder";
            this.txtLicencesCount.Border.CornerDiameter = 1;
            this.txtLicencesCount.Location = new System.Drawing.Point(320, 7);
            this.txtLicencesCount.MaxLength = 4;
            this.txtLicencesCount.Name = "txtLicencesCount";
            this.txtLicencesCount.PreventEnterBeep = true;
            this.txtLicencesCount.ShortcutsEnabled = false;
            this.txtLicencesCount.Size = new System.Drawing.Size(41, 20);
            this.txtLicencesCount.TabIndex = 3;
            this.txtLicencesCount.Text = "1";
            this.txtLicencesCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLicencesCount.ButtonCustomClick += new System.EventHandler(this.txtLicencesCount_ButtonCustomClick);
            // btnLicencesAdd
            this.btnLicencesAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLicencesAdd.AutoExpandOnClick = true;
            this.btnLicencesAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnLicencesAdd.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnLicencesAdd.Image = global::TelvoLio.Properties.Resources.shopping_cart_plus_accept;
            this.btnLicencesAdd.Location = new System.Drawing.Point(868, 0);
            this.btnLicencesAdd.Name = "btnLicencesAdd";
            this.btnLicencesAdd.Size = new System.Drawing.Size(117, 43);
            this.btnLicencesAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnLicencesAdd.TabIndex = 6;
            this.btnLicencesAdd.Text = "Add";
            this.btnLicencesAdd.Click += new System.EventHandler(this.btnLicencesAdd_Click);
            // lblLicencesEmail
            this.lblLicencesEmail.BackgroundStyle.Class = "";
            this.lblLicencesEmail.Location = new System.Drawing.Point(12, 7);
            this.lblLicencesEmail.Name = "lblLicencesEmail";
            this.lblLicencesEmail.Size = new System.Drawing.Size(36, 20);
            this.lblLicencesEmail.TabIndex = 1;
            this.lblLicencesEmail.Text = "Email:";
            this.lblLicencesEmail.TextAlignment = System.Drawing.StringAlignment.Far;
            this.lblLicencesEmail.TextLineAlignment = System.Drawing.StringAlignment.Near;
            // sideNavItem3
            this.sideNavItem3.Name = "sideNavItem3";
            this.sideNavItem3.Panel = this.sideNavPanel3;
            this.sideNavItem3.Text = "Modules";
            // sideNavPanel3
            this.sideNavPanel3.Controls.Add(this.flpModules);
            this.sideNavPanel3.Controls.Add(this.pnlModules);
            this.sideNavPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sideNavPanel3.Location = new System.Drawing.Point(0, 66);
            this.sideNavPanel3.Name = "sideNavPanel3";
            this.sideNavPanel3.Size = new System.Drawing.Size(985, 439);
            this.sideNavPanel3.TabIndex = 3;
            // flpModules
            this.flpModules.AutoScroll = true;
            this.flpModules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpModules.Location = new System.Drawing.Point(0, 43);
            this.flpModules.Name = "flpModules";
            this.flpModules.Size = new System.Drawing.Size(985, 396);
            this.flpModules.TabIndex = 32;
            // pnlModules
            this.pnlModules.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlModules.Controls.Add(this.ddlModulesEmail);
            this.pnlModules.Controls.Add(this.btnModulesAdd);
            this.pnlModules.Controls.Add(this.lblModulesEmail);
            this.pnlModules.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlModules.Location = new System.Drawing.Point(0, 0);
            this.pnlModules.Name = "pnlModules";
            this.pnlModules.Size = new System.Drawing.Size(985, 43);
            this.pnlModules.TabIndex = 31;
            // ddlModulesEmail
            this.ddlModulesEmail.DisplayMember = "Text";
            this.ddlModulesEmail.DropDownHeight = 106;
            this.ddlModulesEmail.FormattingEnabled = true;
            this.ddlModulesEmail.IntegralHeight = false;
            this.ddlModulesEmail.ItemHeight = 14;
            this.ddlModulesEmail.Location = new System.Drawing.Point(54, 7);
            this.ddlModulesEmail.Name = "ddlModulesEmail";
            this.ddlModulesEmail.Size = new System.Drawing.Size(364, 20);
            this.ddlModulesEmail.TabIndex = 30;
            // btnModulesAdd
            this.btnModulesAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnModulesAdd.AutoExpandOnClick = true;
            this.btnModulesAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnModulesAdd.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnModulesAdd.Image = global::TelvoLio.Properties.Resources.shopping_cart_plus_accept;
            this.btnModulesAdd.Location = new System.Drawing.Point(868, 0);
            this.btnModulesAdd.Name = "btnModulesAdd";
            this.btnModulesAdd.Size = new System.Drawing.Size(117, 43);
            this.btnModulesAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnModulesAdd.TabIndex = 6;
            this.btnModulesAdd.Text = "Add";
            this.btnModulesAdd.Click += new System.EventHandler(this.btnModulesAdd_Click);
            // lblModulesEmail
            this.lblModulesEmail.BackgroundStyle.Class = "";
            this.lblModulesEmail.Location = new System.Drawing.Point(12, 7);
            this.lblModulesEmail.Name = "lblModulesEmail";
            this.lblModulesEmail.Size = new System.Drawing.Size(36, 20);
            this.lblModulesEmail.TabIndex = 29;
            this.lblModulesEmail.Text = "Email:";
            this.lblModulesEmail.TextAlignment = System.Drawing.StringAlignment.Far;
            this.lblModulesEmail.TextLineAlignment = System.Drawing.StringAlignment.Near;
            // superTooltip1
            this.superTooltip1.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("Generate key", "", "", null, null, DevComponents.DotNetBar.eTooltipColor.Gray);
            // PurchaseModule
            this.AutoScaleDimensions = new System.Drawing.SizeF(5F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(985, 505);
            this.Controls.Add(this.sideNav1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(1366, 768);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1000, 544);
            this.Name = "PurchaseModule";
            this.Text = "Sales";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PurchaseModule_FormClosed);
            this.Load += new System.EventHandler(this.PurchaseModule_Load);
            this.VisibleChanged += new System.EventHandler(this.PurchaseModule_VisibleChanged);
            this.sideNav1.ResumeLayout(false);
            this.sideNav1.PerformLayout();
            this.sideNavPanel2.ResumeLayout(false);
            this.pnlLicences.ResumeLayout(false);
            this.btnLicencesAdd.ResumeLayout(false);
            this.sideNavPanel3.ResumeLayout(false);
            this.pnlModules.ResumeLayout(false);
            this.btnModulesAdd.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.StyleManager styleManager1;
        private DevComponents.DotNetBar.Controls.SideNav sideNav1;
        private DevComponents.DotNetBar.Controls.SideNavItem sideNavItem2;
        private DevComponents.DotNetBar.Controls.SideNavPanel sideNavPanel2;
        private DevComponents.DotNetBar.Controls.SideNavItem sideNavItem3;
        private DevComponents.DotNetBar.Controls.SideNavPanel sideNavPanel3;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private System.Windows.Forms.FlowLayoutPanel flpLicences;
        private System.Windows.Forms.Panel pnlLicences;
        private DevComponents.DotNetBar.Controls.ComboBoxEx ddlLicenceEmail;
        private DevComponents.DotNetBar.Controls.TextBoxX txtLicencesCount;
        private DevComponents.DotNetBar.ButtonX btnLicencesAdd;
        private DevComponents.DotNetBar.LabelX lblLicencesEmail;
        private System.Windows.Forms.FlowLayoutPanel flpModules;
        private System.Windows.Forms.Panel pnlModules;
        private DevComponents.DotNetBar.Controls.ComboBoxEx ddlModulesEmail;
        private DevComponents.DotNetBar.ButtonX btnModulesAdd;
        private DevComponents.DotNetBar.LabelX lblModulesEmail;
    }
}

namespace TelvoLio.Notifications
{
	public partial class ProductInfo : DevComponents.DotNetBar.OfficeForm
	{
		
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private DevComponents.DotNetBar.PanelEx panelEx1;
		private System.Windows.Forms.PictureBox productBox;
		private DevComponents.DotNetBar.StyleManager styleManager1;
		private DevComponents.DotNetBar.ButtonX closeWindowBtn;
		private System.Windows.Forms.ListBox telvoLioList;
		private DevComponents.DotNetBar.LabelX labelX1;
		private DevComponents.DotNetBar.LabelX labelX2;
		private System.Windows.Forms.ImageList imageListEllavan;
		private DevComponents.DotNetBar.LabelX labelItalic;
		private DevComponents.DotNetBar.ButtonX btnUpdate;
		private DevComponents.DotNetBar.ButtonX telvolioWeb;
		private DevComponents.DotNetBar.ButtonX telvolioHelp;
		private DevComponents.DotNetBar.LabelX lblUnlicensed;
		private DevComponents.DotNetBar.LabelX lblLicensed;
		private DevComponents.DotNetBar.LabelX lblVersion;
		private DevComponents.DotNetBar.LabelX lblLicenseInfo;
		private DevComponents.DotNetBar.Controls.CircularProgress pbDownload;
		private DevComponents.DotNetBar.Controls.DataGridViewX dgvNetInfo;
		private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private DevComponents.DotNetBar.Controls.TextBoxX txtLog;

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductInfo));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();

			this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
			this.txtLog = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.pbDownload = new DevComponents.DotNetBar.Controls.CircularProgress();
			this.productBox = new System.Windows.Forms.PictureBox();
			this.lblLicensed = new DevComponents.DotNetBar.LabelX();
			this.lblUnlicensed = new DevComponents.DotNetBar.LabelX();
			this.styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
			this.closeWindowBtn = new DevComponents.DotNetBar.ButtonX();
			this.telvoLioList = new System.Windows.Forms.ListBox();
			this.labelX1 = new DevComponents.DotNetBar.LabelX();
			this.labelX2 = new DevComponents.DotNetBar.LabelX();
			this.imageListEllavan = new System.Windows.Forms.ImageList(this.components);
			this.labelItalic = new DevComponents.DotNetBar.LabelX();
			this.btnUpdate = new DevComponents.DotNetBar.ButtonX();
			this.telvolioWeb = new DevComponents.DotNetBar.ButtonX();
			this.telvolioHelp = new DevComponents.DotNetBar.ButtonX();
			this.lblVersion = new DevComponents.DotNetBar.LabelX();
			this.lblLicenseInfo = new DevComponents.DotNetBar.LabelX();
			this.dgvNetInfo = new DevComponents.DotNetBar.Controls.DataGridViewX();
			this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.panelEx1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.productBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvNetInfo)).BeginInit();
			this.SuspendLayout();
			// 
			// panelEx1
			// 
			this.panelEx1.Anchor = ((System.Windows.Forms.AnchorStyles)(Singletons.IntConstants.GetFlag(46876)));
			this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelEx1.ColorSchemeStyle = ((DevComponents.DotNetBar.eDotNetBarStyle)(Singletons.IntConstants.GetFlag(46880)));
			this.panelEx1.Controls.Add(this.txtLog);
			this.panelEx1.Controls.Add(this.pbDownload);
			this.panelEx1.Controls.Add(this.productBox);
			this.panelEx1.Controls.Add(this.lblLicensed);
			this.panelEx1.Controls.Add(this.lblUnlicensed);
			this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
			this.panelEx1.Location = new System.Drawing.Point(0, 0);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new System.Drawing.Size(719, 350);
			this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(66)))), ((int)(((byte)(78)))));
			this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(Singletons.IntConstants.GetFlag(46916), Singletons.IntConstants.GetFlag(46920), Singletons.IntConstants.GetFlag(46924));
			this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelEx1.Style.GradientAngle = 90;
			this.panelEx1.TabIndex = 1;
			// 
			// txtLog
			// 
			this.txtLog.BackColor = System.Drawing.SystemColors.Control;
			// 
			// 
			// 
			this.txtLog.Border.Class = "TextBoxBorder";
			this.txtLog.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtLog.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)(Singletons.IntConstants.GetFlag(46956))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtLog.ForeColor = System.Drawing.Color.FromArgb(Singletons.IntConstants.GetFlag(46968), Singletons.IntConstants.GetFlag(46972), Singletons.IntConstants.GetFlag(46976));
			this.txtLog.Location = new System.Drawing.Point(7, 49);
			this.txtLog.Name = "txtLog";
			this.txtLog.PreventEnterBeep = true;
			this.txtLog.ReadOnly = true;
			this.txtLog.Size = new System.Drawing.Size(707, 294);
			this.txtLog.TabIndex = 9;
			this.txtLog.TabStop = Singletons.IntConstants.GetFlag(47008) != 0;
			this.txtLog.Visible = false;
			// 
			// pbDownload
			// 
			// 
			// 
			// 
			this.pbDownload.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.pbDownload.Location = new System.Drawing.Point(3, 219);
			this.pbDownload.Name = "pbDownload";
			this.pbDownload.Size = new System.Drawing.Size(713, 31);
			this.pbDownload.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
			this.pbDownload.TabIndex = 11;
			this.pbDownload.Visible = false;
			// 
			// productBox
			// 
			this.productBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("resource.pictureBox1.Image")));
			this.productBox.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(Singletons.IntConstants.GetFlag(47048)));
			this.productBox.Location = new System.Drawing.Point(7, 5);
			this.productBox.Name = "productBox";
			this.productBox.Size = new System.Drawing.Size(192, 43);
			this.productBox.TabIndex = 0;
			this.productBox.TabStop = false;
			// 
			// lblLicensed
			// 
			this.lblLicensed.Anchor = ((System.Windows.Forms.AnchorStyles)(Singletons.IntConstants.GetFlag(47076)));
			this.lblLicensed.AutoSize = Singletons.IntConstants.GetFlag(47080) != 0;
			this.lblLicensed.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.lblLicensed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblLicensed.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)(Singletons.IntConstants.GetFlag(47092))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLicensed.ForeColor = System.Drawing.Color.FromArgb(Singletons.IntConstants.GetFlag(47104), Singletons.IntConstants.GetFlag(47108), Singletons.IntConstants.GetFlag(47112));
			this.lblLicensed.Location = new System.Drawing.Point(Singletons.IntConstants.GetFlag(47116), Singletons.IntConstants.GetFlag(47120));
			this.lblLicensed.Name = Singletons.StringResources.GetString(231412);
			this.lblLicensed.Size = new System.Drawing.Size(Singletons.IntConstants.GetFlag(47124), Singletons.IntConstants.GetFlag(47128));
			this.lblLicensed.TabIndex = Singletons.IntConstants.GetFlag(47132);
			this.lblLicensed.Text = Singletons.StringResources.GetString(231443);
			this.lblLicensed.Visible = false;
			// 
			// lblUnlicensed
			// 
			this.lblUnlicensed.Anchor = ((System.Windows.Forms.AnchorStyles)(Singletons.IntConstants.GetFlag(47140)));
			this.lblUnlicensed.AutoSize = Singletons.IntConstants.GetFlag(47144) != 0;
			// 
			// 
			// 
			this.lblUnlicensed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblUnlicensed.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)(Singletons.IntConstants.GetFlag(47156))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblUnlicensed.ForeColor = System.Drawing.Color.Red;
			this.lblUnlicensed.Location = new System.Drawing.Point(Singletons.IntConstants.GetFlag(47168), Singletons.IntConstants.GetFlag(47172));
			this.lblUnlicensed.Name = Singletons.StringResources.GetString(231464);
			this.lblUnlicensed.Size = new System.Drawing.Size(Singletons.IntConstants.GetFlag(47176), Singletons.IntConstants.GetFlag(47180));
			this.lblUnlicensed.TabIndex = Singletons.IntConstants.GetFlag(47184);
			this.lblUnlicensed.Text = Singletons.StringResources.GetString(231495);
			this.lblUnlicensed.Visible = false;
			// 
			// styleManager1
			// 
			this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.Office2010Blue;
			this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(209)))), ((int)(((byte)(171))))));
			// 
			// closeWindowBtn
			// 
			this.closeWindowBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.closeWindowBtn.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.closeWindowBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.closeWindowBtn.Location = new System.Drawing.Point(616, 259);
			this.closeWindowBtn.Name = "closeWindowBtn";
			this.closeWindowBtn.Size = new System.Drawing.Size(101, 33);
			this.closeWindowBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
			this.closeWindowBtn.TabIndex = 8;
			this.closeWindowBtn.Text = "OK";
			this.closeWindowBtn.ThemeAware = Singletons.IntConstants.GetFlag(47244) != 0;
			this.closeWindowBtn.Click += new System.EventHandler(this.closeCaptionButton_Click);
			this.closeWindowBtn.MouseEnter += new System.EventHandler(this.closeWindowBtn_MouseEnter);
			// 
			// telvoLioList
			// 
			this.telvoLioList.FormattingEnabled = true;
			this.telvoLioList.Location = new System.Drawing.Point(3, 14);
			this.telvoLioList.Name = "telvoLioList";
			this.telvoLioList.ScrollAlwaysVisible = Singletons.IntConstants.GetFlag(47260) != 0;
			this.telvoLioList.Size = new System.Drawing.Size(233, 88);
			this.telvoLioList.TabIndex = 9;
			this.telvoLioList.SelectedIndexChanged += new System.EventHandler(this.telvoLioList_SelectedIndexChanged);
			// 
			// labelX1
			// 
			// 
			// 
			// 
			this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelX1.ForeColor = System.Drawing.Color.Black;
			this.labelX1.Location = new System.Drawing.Point(3, 3);
			this.labelX1.Name = "labelX1";
			this.labelX1.Size = new System.Drawing.Size(233, 18);
			this.labelX1.TabIndex = 10;
			this.labelX1.Text = "TELVOLIO PRODUCTS INSTALLED:";
			// 
			// labelX2
			// 
			// 
			// 
			// 
			this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelX2.ForeColor = System.Drawing.Color.Black;
			this.labelX2.Location = new System.Drawing.Point(245, 3);
			this.labelX2.Name = "labelX2";
			this.labelX2.Size = new System.Drawing.Size(114, 20);
			this.labelX2.TabIndex = 11;
			this.labelX2.Text = "LOCATION:";
			// 
			// imageListEllavan
			// 
			this.imageListEllavan.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListEllavan.ImageStream")));
			this.imageListEllavan.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListEllavan.Images.SetKeyName(0, "crown_status1.png");
			// 
			// labelItalic
			// 
			// 
			// 
			// 
			this.labelItalic.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelItalic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelItalic.ForeColor = System.Drawing.Color.Black;
			this.labelItalic.Location = new System.Drawing.Point(191, 38);
			this.labelItalic.Name = "labelItalic";
			this.labelItalic.Size = new System.Drawing.Size(224, 17);
			this.labelItalic.TabIndex = 0;
			this.labelItalic.Text = resources.GetString(Singletons.StringResources.GetString(231868));
			this.labelItalic.WordWrap = Singletons.IntConstants.GetFlag(47400) != 0;
			// 
			// btnUpdate
			// 
			this.btnUpdate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnUpdate.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btnUpdate.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnUpdate.Location = new System.Drawing.Point(575, 259);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Size = new System.Drawing.Size(33, 33);
			this.btnUpdate.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
			this.btnUpdate.TabIndex = 9;
			this.btnUpdate.Text = Singletons.StringResources.GetString(231940);
			this.btnUpdate.ThemeAware = Singletons.IntConstants.GetFlag(47440) != 0;
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_OnClick);
			// 
			// btnTelvoLioWeb
			// 
			this.telvolioWeb.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.telvolioWeb.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.telvolioWeb.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.telvolioWeb.Location = new System.Drawing.Point(248, 259);
			this.telvolioWeb.Name = "btnTelvoLioWeb";
			this.telvolioWeb.Size = new System.Drawing.Size(101, 33);
			this.telvolioWeb.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
			this.telvolioWeb.TabIndex = 9;
			this.telvolioWeb.Text = "Visit www.vendor-site.example";
			this.telvolioWeb.ThemeAware = Singletons.IntConstants.GetFlag(47480) != 0;
			this.telvolioWeb.Click += new System.EventHandler(this.telvolioWeb_OnClick);
			// 
			// btnHelp
			// 
			this.telvolioHelp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.telvolioHelp.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.telvolioHelp.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.telvolioHelp.Location = new System.Drawing.Point(139, 259);
			this.telvolioHelp.Name = "telvolioHelp";
			this.telvolioHelp.Size = new System.Drawing.Size(101, 33);
			this.telvolioHelp.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
			this.telvolioHelp.TabIndex = 9;
			this.telvolioHelp.Text = "TelvoLio Help";
			this.telvolioHelp.ThemeAware = Singletons.IntConstants.GetFlag(47520) != 0;
			this.telvolioHelp.Click += new System.EventHandler(this.telvolioHelp_OnClick);
			// 
			// lblVersion
			// 
			// 
			// 
			// 
			this.lblVersion.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblVersion.ForeColor = System.Drawing.Color.Black;
			this.lblVersion.Location = new System.Drawing.Point(Singletons.IntConstants.GetFlag(47528), Singletons.IntConstants.GetFlag(47532));
			this.lblVersion.Name = Singletons.StringResources.GetString(232061);
			this.lblVersion.Size = new System.Drawing.Size(Singletons.IntConstants.GetFlag(47536), Singletons.IntConstants.GetFlag(47540));
			this.lblVersion.TabIndex = Singletons.IntConstants.GetFlag(47544);
			this.lblVersion.Text = Singletons.StringResources.GetString(232094);
			// 
			// lblLicenseInfo
			// 
			// 
			// 
			// 
			this.lblLicenseInfo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblLicenseInfo.ForeColor = System.Drawing.Color.Black;
			this.lblLicenseInfo.Location = new System.Drawing.Point(Singletons.IntConstants.GetFlag(47552), Singletons.IntConstants.GetFlag(47556));
			this.lblLicenseInfo.Name = Singletons.StringResources.GetString(232254);
			this.lblLicenseInfo.Size = new System.Drawing.Size(Singletons.IntConstants.GetFlag(47560), Singletons.IntConstants.GetFlag(47564));
			this.lblLicenseInfo.TabIndex = Singletons.IntConstants.GetFlag(47568);
			this.lblLicenseInfo.Text = Singletons.StringResources.GetString(232281);
			// 
			// dgvNetInfo
			// 
			this.dgvNetInfo.AllowUserToAddRows = Singletons.IntConstants.GetFlag(47572) != 0;
			this.dgvNetInfo.AllowUserToDeleteRows = Singletons.IntConstants.GetFlag(47576) != 0;
			this.dgvNetInfo.AllowUserToResizeRows = false;
			this.dgvNetInfo.BackgroundColor = System.Drawing.Color.White;
			this.dgvNetInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgvNetInfo.ColumnHeadersVisible = Singletons.IntConstants.GetFlag(47588) != 0;
			this.dgvNetInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.dataGridViewImageColumn1, this.dataGridViewTextBoxColumn2});
			dataGridViewCellStyle1.Alignment = ((System.Windows.Forms.DataGridViewContentAlignment)(Singletons.IntConstants.GetFlag(47604)));
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)(Singletons.IntConstants.GetFlag(47612))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle1.WrapMode = ((System.Windows.Forms.DataGridViewTriState)(Singletons.IntConstants.GetFlag(47624)));
			this.dgvNetInfo.DefaultCellStyle = dataGridViewCellStyle1;
			this.dgvNetInfo.GridColor = System.Drawing.Color.FromArgb(Singletons.IntConstants.GetFlag(47628), Singletons.IntConstants.GetFlag(47632), Singletons.IntConstants.GetFlag(47636));
			this.dgvNetInfo.Location = new System.Drawing.Point(3, 116);
			this.dgvNetInfo.Name = "dgvNetInfo";
			this.dgvNetInfo.RowHeadersVisible = false;
			this.dgvNetInfo.RowTemplate.Height = Singletons.IntConstants.GetFlag(47652);
			this.dgvNetInfo.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.dgvNetInfo.Size = new System.Drawing.Size(698, 100);
			this.dgvNetInfo.TabIndex = 13;
			this.dgvNetInfo.Visible = false;
			// 
			// dataGridViewImageColumn1
			// 
			this.dataGridViewImageColumn1.DataPropertyName = Singletons.StringResources.GetString(230625);
			this.dataGridViewImageColumn1.HeaderText = "";
			this.dataGridViewImageColumn1.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.dataGridViewImageColumn1.Name = Singletons.StringResources.GetString(230625);
			this.dataGridViewImageColumn1.ReadOnly = true;
			this.dataGridViewImageColumn1.Resizable = ((System.Windows.Forms.DataGridViewTriState)(Singletons.IntConstants.GetFlag(47684)));
			this.dataGridViewImageColumn1.Width = 30;
			// 
			// dataGridViewTextBoxColumn2
			// 
			this.dataGridViewTextBoxColumn2.DataPropertyName = Singletons.StringResources.GetString(11159);
			this.dataGridViewTextBoxColumn2.HeaderText = "";
			this.dataGridViewTextBoxColumn2.Name = Singletons.StringResources.GetString(11159);
			this.dataGridViewTextBoxColumn2.ReadOnly = true;
			this.dataGridViewTextBoxColumn2.Width = Singletons.IntConstants.GetFlag(47696);
			// 
			// ProductInfo
			// 
			this.BackColor = System.Drawing.Color.FromArgb(Singletons.IntConstants.GetFlag(47700), Singletons.IntConstants.GetFlag(47704), Singletons.IntConstants.GetFlag(47708));
			this.ClientSize = new System.Drawing.Size(719, 300);
			this.Controls.Add(this.lblLicenseInfo);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.telvolioHelp);
			this.Controls.Add(this.telvolioWeb);
			this.Controls.Add(this.btnUpdate);
			this.Controls.Add(this.labelItalic);
			this.Controls.Add(this.labelX2);
			this.Controls.Add(this.labelX1);
			this.Controls.Add(this.telvoLioList);
			this.Controls.Add(this.closeWindowBtn);
			this.Controls.Add(this.panelEx1);
			this.Controls.Add(this.dgvNetInfo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = Singletons.IntConstants.GetFlag(47724) != 0;
			this.KeyPreview = true;
			this.MaximizeBox = Singletons.IntConstants.GetFlag(47732) != 0;
			this.MinimizeBox = Singletons.IntConstants.GetFlag(47736) != 0;
			this.Name = "ProductInfo";
			this.ShowIcon = Singletons.IntConstants.GetFlag(47740) != 0;
			this.ShowInTaskbar = Singletons.IntConstants.GetFlag(47744) != 0;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = Singletons.StringResources.GetString(232523);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.ProductInfo_Closing);
			this.Load += new System.EventHandler(this.productInfo_Load);
			this.Shown += new System.EventHandler(this.ProductInfo_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ProductInfo_KeyDown);
			this.panelEx1.ResumeLayout(false);
			this.panelEx1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.productBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvNetInfo)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}

namespace TelvoLio.License
{
    public partial class PurchaseSoftware : DevComponents.DotNetBar.OfficeForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label7 = new System.Windows.Forms.Label();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PurchaseSoftware));
            this.label1 = new System.Windows.Forms.Label();
            this.txtPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPasswordConfirm = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label3 = new System.Windows.Forms.Label();
            this.btnSubmitWeb = new DevComponents.DotNetBar.ButtonX();
            this.lstSoftware = new System.Windows.Forms.ComboBox();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.btnSubmitPhone = new DevComponents.DotNetBar.ButtonX();
            this.lblStatus = new DevComponents.DotNetBar.LabelX();
            this.label5 = new System.Windows.Forms.Label();
            this.lstPaymentCreditCardType = new System.Windows.Forms.ComboBox();
            this.btnCheckEmail = new DevComponents.DotNetBar.ButtonX();
            this.btnHide = new DevComponents.DotNetBar.ButtonItem();
            this.sxMain = new DevComponents.DotNetBar.SuperTabControl();
            this.txtContactEmail = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tabAccount = new DevComponents.DotNetBar.SuperTabItem();
            this.tabWebSignUp = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.chkAgreeTermsAndConditions = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnAgreeTermsAndConditionsView = new DevComponents.DotNetBar.ButtonX();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlAccount = new System.Windows.Forms.Panel();
            this.nudTabLicenses = new System.Windows.Forms.NumericUpDown();
            this.txtPaymentCreditCardFirstName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label6 = new System.Windows.Forms.Label();
            this.txtPaymentCreditCardLastName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label35 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.txtPaymentCreditCardCompany = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label44 = new System.Windows.Forms.Label();
            this.txtPaymentCreditCardNumber = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label36 = new System.Windows.Forms.Label();
            this.txtPaymentCreditCardCVV = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label27 = new System.Windows.Forms.Label();
            this.txtPaymentCreditCardAddress1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label19 = new System.Windows.Forms.Label();
            this.view_customer_license_tabsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label28 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.chkReviewChoice2 = new System.Windows.Forms.CheckBox();
            this.txtPaymentCreditCardAddress2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label20 = new System.Windows.Forms.Label();
            this.chkReviewChoice1 = new System.Windows.Forms.CheckBox();
            this.txtPaymentCreditCardApt = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label21 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.txtPaymentCreditCardCity = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label22 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.btnApplyDiscount = new DevComponents.DotNetBar.ButtonX();
            this.label29 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtDiscountCode = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label30 = new System.Windows.Forms.Label();
            this.lstPaymentCreditCardState = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.lstPaymentCreditCardExpireMonth = new System.Windows.Forms.ComboBox();
            this.label31 = new System.Windows.Forms.Label();
            this.lstPaymentCreditCardExpireYear = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtPaymentCreditCardZip = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label33 = new System.Windows.Forms.Label();
            this.btnSubmitCreditCard = new DevComponents.DotNetBar.ButtonX();
            this.lstComputerType = new System.Windows.Forms.ComboBox();
            this.txtContactAddress1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label16 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.txtContactAddress2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lstContactState = new System.Windows.Forms.ComboBox();
            this.cBoxUserAgree = new System.Windows.Forms.CheckBox();
            this.label23 = new System.Windows.Forms.Label();
            this.chkPaymentCreditCardDifferentAddress = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.txtContactCity = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label52 = new System.Windows.Forms.Label();
            this.txtContactZip = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtContactName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tabOrderSummary = new DevComponents.DotNetBar.SuperTabItem();
            this.tabWebPaymentCreditCard = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.pnlOrderSummary = new System.Windows.Forms.Panel();
            this.btnSubmitWebTwo = new DevComponents.DotNetBar.ButtonX();
            this.pnlPaymentCreditCard = new System.Windows.Forms.Panel();
            this.tabRegistration = new DevComponents.DotNetBar.SuperTabItem();
            this.pnlPhoneRegister = new System.Windows.Forms.Panel();
            this.pnlRegistration = new System.Windows.Forms.Panel();
            this.lbl_invalidIDMessage = new DevComponents.DotNetBar.LabelX();
            this.tabOrderComplete = new DevComponents.DotNetBar.SuperTabItem();
            this.tabWebRegistration = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.pnlOrderDownload = new System.Windows.Forms.Panel();
            this.btnHideMessage = new DevComponents.DotNetBar.ButtonX();
            this.pnlOrderComplete = new System.Windows.Forms.Panel();
            this.pnlMultiTabRegistration = new System.Windows.Forms.Panel();
            this.label_InvoiceID = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.sxMain)).BeginInit();
            this.sxMain.SuspendLayout();
            this.tabWebSignUp.SuspendLayout();
            this.pnlAccount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTabLicenses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.view_customer_license_tabsBindingSource)).BeginInit();
            this.tabWebPaymentCreditCard.SuspendLayout();
            this.pnlOrderSummary.SuspendLayout();
            this.pnlPaymentCreditCard.SuspendLayout();
            this.pnlPhoneRegister.SuspendLayout();
            this.tabWebRegistration.SuspendLayout();
            this.pnlOrderDownload.SuspendLayout();
            this.pnlOrderComplete.SuspendLayout();
            this.pnlMultiTabRegistration.SuspendLayout();
            this.SuspendLayout();
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Reddit Sans", 12F);
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(605, 78);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(163, 21);
            this.label7.TabIndex = 16;
            this.label7.Text = "Phone Number";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Reddit Sans", 12F);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(19, 132);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 21);
            this.label1.TabIndex = 18;
            this.label1.Text = "Password";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPassword
            // 
            this.txtPassword.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtPassword.Border.Class = "TextBoxBorder";
            this.txtPassword.ButtonCustom.Visible = true;
            this.txtPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtPassword.ForeColor = System.Drawing.Color.Black;
            this.txtPassword.Location = new System.Drawing.Point(19, 153);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.PreventEnterBeep = true;
            this.txtPassword.Size = new System.Drawing.Size(257, 22);
            this.txtPassword.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Reddit Sans", 12F);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(626, 216);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(131, 21);
            this.label2.TabIndex = 20;
            this.label2.Text = "Confirm Password";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPasswordConfirm
            // 
            this.txtPasswordConfirm.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtPasswordConfirm.Border.Class = "TextBoxBorder";
            this.txtPasswordConfirm.ButtonCustom.Visible = true;
            this.txtPasswordConfirm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtPasswordConfirm.ForeColor = System.Drawing.Color.Black;
            this.txtPasswordConfirm.Location = new System.Drawing.Point(608, 237);
            this.txtPasswordConfirm.Name = "txtPasswordConfirm";
            this.txtPasswordConfirm.PasswordChar = '*';
            this.txtPasswordConfirm.PreventEnterBeep = true;
            this.txtPasswordConfirm.Size = new System.Drawing.Size(160, 22);
            this.txtPasswordConfirm.TabIndex = 11;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Reddit Sans", 12F);
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(19, 216);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 21);
            this.label3.TabIndex = 22;
            this.label3.Text = "Product";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSubmitWeb
            // 
            this.btnSubmitWeb.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            // 
            // 
            // 
            this.btnSubmitWeb.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(209)))), ((int)(((byte)(155)))));
            this.btnSubmitWeb.BackgroundStyle.BackColorGradientAngle = 90;
            this.btnSubmitWeb.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.btnSubmitWeb.BackgroundStyle.BorderBottomWidth = 1;
            this.btnSubmitWeb.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(122)))), ((int)(((byte)(122)))));
            this.btnSubmitWeb.BackgroundStyle.BorderLeftWidth = 1;
            this.btnSubmitWeb.BackgroundStyle.BorderRightWidth = 1;
            this.btnSubmitWeb.BackgroundStyle.BorderTopWidth = 1;
            this.btnSubmitWeb.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.btnSubmitWeb.BackgroundStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnSubmitWeb.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnSubmitWeb.ForeColor = System.Drawing.Color.Black;
            this.btnSubmitWeb.Location = new System.Drawing.Point(283, 421);
            this.btnSubmitWeb.Name = "btnSubmitWeb";
            this.btnSubmitWeb.Size = new System.Drawing.Size(176, 33);
            this.btnSubmitWeb.TabIndex = 17;
            this.btnSubmitWeb.Text = "Submit";
            this.btnSubmitWeb.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // lstSoftware
            // 
            this.lstSoftware.BackColor = System.Drawing.Color.White;
            this.lstSoftware.DisplayMember = "EnumName";
            this.lstSoftware.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstSoftware.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lstSoftware.ForeColor = System.Drawing.Color.Black;
            this.lstSoftware.FormattingEnabled = true;
            this.lstSoftware.Location = new System.Drawing.Point(19, 237);
            this.lstSoftware.Name = "lstSoftware";
            this.lstSoftware.Size = new System.Drawing.Size(257, 22);
            this.lstSoftware.TabIndex = 5;
            this.lstSoftware.ValueMember = "EnumValue";
            this.lstSoftware.SelectedIndexChanged += new System.EventHandler(this.lstSoftware_SelectedIndexChanged);
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            this.pnlMain.BackColor = System.Drawing.Color.Transparent;
            this.pnlMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlMain.Location = new System.Drawing.Point(0, 1);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(864, 566);
            this.pnlMain.TabIndex = 0;
            // 
            // btnSubmitPhone
            // 
            this.btnSubmitPhone.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            // 
            // 
            // 
            this.btnSubmitPhone.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(209)))), ((int)(((byte)(155)))));
            this.btnSubmitPhone.BackgroundStyle.BackColorGradientAngle = 90;
            this.btnSubmitPhone.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.btnSubmitPhone.BackgroundStyle.BorderBottomWidth = 1;
            this.btnSubmitPhone.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(122)))), ((int)(((byte)(122)))));
            this.btnSubmitPhone.BackgroundStyle.BorderLeftWidth = 1;
            this.btnSubmitPhone.BackgroundStyle.BorderRightWidth = 1;
            this.btnSubmitPhone.BackgroundStyle.BorderTopWidth = 1;
            this.btnSubmitPhone.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.btnSubmitPhone.BackgroundStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnSubmitPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnSubmitPhone.ForeColor = System.Drawing.Color.Black;
            this.btnSubmitPhone.Location = new System.Drawing.Point(308, 330);
            this.btnSubmitPhone.Name = "btnSubmitPhone";
            this.btnSubmitPhone.Size = new System.Drawing.Size(176, 33);
            this.btnSubmitPhone.TabIndex = 12;
            this.btnSubmitPhone.Text = "Request Registration";
            this.btnSubmitPhone.Click += new System.EventHandler(this.btnSubmitPhone_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(177)))), ((int)(((byte)(80)))));
            this.lblStatus.BackgroundStyle.BackColorGradientAngle = 90;
            this.lblStatus.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.lblStatus.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(62)))), ((int)(((byte)(150)))));
            this.lblStatus.BackgroundStyle.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(62)))), ((int)(((byte)(150)))));
            this.lblStatus.BackgroundStyle.BorderWidth = 3;
            this.lblStatus.BackgroundStyle.Class = "";
            this.lblStatus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.lblStatus.BackgroundStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(73)))), ((int)(((byte)(125)))));
            this.lblStatus.Location = new System.Drawing.Point(205, 72);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(300, 508);
            this.lblStatus.TabIndex = 7;
            this.lblStatus.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Reddit Sans", 12F);
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(5, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(643, 53);
            this.label5.TabIndex = 14;
            this.label5.Text = "Your computer is detected to be a Windows 10/11 based PC, macOS or Linux. ";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lstPaymentCreditCardType
            // 
            this.lstPaymentCreditCardType.BackColor = System.Drawing.Color.White;
            this.lstPaymentCreditCardType.DisplayMember = "Text";
            this.lstPaymentCreditCardType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstPaymentCreditCardType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lstPaymentCreditCardType.ForeColor = System.Drawing.Color.Black;
            this.lstPaymentCreditCardType.FormattingEnabled = true;
            this.lstPaymentCreditCardType.IntegralHeight = false;
            this.lstPaymentCreditCardType.Location = new System.Drawing.Point(129, 184);
            this.lstPaymentCreditCardType.Name = "lstPaymentCreditCardType";
            this.lstPaymentCreditCardType.Size = new System.Drawing.Size(230, 22);
            this.lstPaymentCreditCardType.TabIndex = 45;
            this.lstPaymentCreditCardType.ValueMember = "Value";
            // 
            // btnCheckEmail
            // 
            this.btnCheckEmail.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            // 
            // 
            // 
            this.btnCheckEmail.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(209)))), ((int)(((byte)(155)))));
            this.btnCheckEmail.BackgroundStyle.BackColorGradientAngle = 90;
            this.btnCheckEmail.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.btnCheckEmail.BackgroundStyle.BorderBottomWidth = 1;
            this.btnCheckEmail.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(122)))), ((int)(((byte)(122)))));
            this.btnCheckEmail.BackgroundStyle.BorderLeftWidth = 1;
            this.btnCheckEmail.BackgroundStyle.BorderRightWidth = 1;
            this.btnCheckEmail.BackgroundStyle.BorderTopWidth = 1;
            this.btnCheckEmail.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.btnCheckEmail.BackgroundStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnCheckEmail.Enabled = false;
            this.btnCheckEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnCheckEmail.ForeColor = System.Drawing.Color.Black;
            this.btnCheckEmail.Location = new System.Drawing.Point(19, 351);
            this.btnCheckEmail.Name = "btnCheckEmail";
            this.btnCheckEmail.Size = new System.Drawing.Size(176, 33);
            this.btnCheckEmail.TabIndex = 15;
            this.btnCheckEmail.Text = "Check Email and Password";
            this.btnCheckEmail.Click += new System.EventHandler(this.btnCheckEmail_Click);
            // 
            // btnHide
            // 
            this.btnHide.Text = "&Hide";
            // 
            // sxMain
            // 
            this.sxMain.BackColor = System.Drawing.Color.Transparent;
            this.sxMain.Controls.Add(this.tabWebPaymentCreditCard);
            this.sxMain.Controls.Add(this.tabWebSignUp);
            this.sxMain.Controls.Add(this.tabWebRegistration);
            this.sxMain.ForeColor = System.Drawing.Color.White;
            this.sxMain.Location = new System.Drawing.Point(0, 0);
            this.sxMain.Name = "sxMain";
            this.sxMain.ReorderTabsEnabled = false;
            this.sxMain.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.sxMain.SelectedTabIndex = 0;
            this.sxMain.Size = new System.Drawing.Size(864, 568);
            this.sxMain.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Top;
            this.sxMain.TabFont = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.sxMain.TabIndex = 2;
            this.sxMain.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabAccount,
            this.tabOrderSummary,
            this.tabRegistration,
            this.tabOrderComplete});
            this.sxMain.Text = "superTabControl1";
            this.sxMain.SelectedTabChanging += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangingEventArgs>(this.sxMain_SelectedTabChanging);
            this.sxMain.SelectedTabChanged += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.sxMain_SelectedTabChanged);
            // 
            // txtContactEmail
            // 
            this.txtContactEmail.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtContactEmail.Border.Class = "TextBoxBorder";
            this.txtContactEmail.ButtonCustom.Visible = true;
            this.txtContactEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtContactEmail.ForeColor = System.Drawing.Color.Black;
            this.txtContactEmail.Location = new System.Drawing.Point(19, 104);
            this.txtContactEmail.Name = "txtContactEmail";
            this.txtContactEmail.PreventEnterBeep = true;
            this.txtContactEmail.Size = new System.Drawing.Size(257, 22);
            this.txtContactEmail.TabIndex = 1;
            this.txtContactEmail.TextChanged += new System.EventHandler(this.txtContactEmail_TextChanged);
            // 
            // tabAccount
            // 
            this.tabAccount.AttachedControl = this.tabWebSignUp;
            this.tabAccount.GlobalItem = false;
            this.tabAccount.Name = "tabAccount";
            this.tabAccount.Text = "Account";
            // 
            // tabWebSignUp
            // 
            this.tabWebSignUp.BackColor = System.Drawing.Color.White;
            this.tabWebSignUp.Controls.Add(this.chkAgreeTermsAndConditions);
            this.tabWebSignUp.Controls.Add(this.btnAgreeTermsAndConditionsView);
            this.tabWebSignUp.Controls.Add(this.label4);
            this.tabWebSignUp.Controls.Add(this.pnlAccount);
            this.tabWebSignUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabWebSignUp.Location = new System.Drawing.Point(0, 50);
            this.tabWebSignUp.Name = "tabWebSignUp";
            this.tabWebSignUp.Size = new System.Drawing.Size(864, 518);
            this.tabWebSignUp.TabIndex = 2;
            this.tabWebSignUp.TabItem = this.tabAccount;
            // 
            // chkAgreeTermsAndConditions
            // 
            this.chkAgreeTermsAndConditions.ForeColor = System.Drawing.Color.Black;
            this.chkAgreeTermsAndConditions.Location = new System.Drawing.Point(30, 437);
            this.chkAgreeTermsAndConditions.Name = "chkAgreeTermsAndConditions";
            this.chkAgreeTermsAndConditions.Size = new System.Drawing.Size(274, 24);
            this.chkAgreeTermsAndConditions.TabIndex = 22;
            this.chkAgreeTermsAndConditions.Text = "I agree to the website terms and conditions.";
            this.chkAgreeTermsAndConditions.CheckedChanged += new System.EventHandler(this.chkAgreeTermsAndConditions_CheckedChanged);
            // 
            // btnAgreeTermsAndConditionsView
            // 
            this.btnAgreeTermsAndConditionsView.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            // 
            // 
            // 
            this.btnAgreeTermsAndConditionsView.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(209)))), ((int)(((byte)(155)))));
            this.btnAgreeTermsAndConditionsView.BackgroundStyle.BackColorGradientAngle = 90;
            this.btnAgreeTermsAndConditionsView.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.btnAgreeTermsAndConditionsView.BackgroundStyle.BorderBottomWidth = 1;
            this.btnAgreeTermsAndConditionsView.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(122)))), ((int)(((byte)(122)))));
            this.btnAgreeTermsAndConditionsView.BackgroundStyle.BorderLeftWidth = 1;
            this.btnAgreeTermsAndConditionsView.BackgroundStyle.BorderRightWidth = 1;
            this.btnAgreeTermsAndConditionsView.BackgroundStyle.BorderTopWidth = 1;
            this.btnAgreeTermsAndConditionsView.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.btnAgreeTermsAndConditionsView.BackgroundStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnAgreeTermsAndConditionsView.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnAgreeTermsAndConditionsView.ForeColor = System.Drawing.Color.Black;
            this.btnAgreeTermsAndConditionsView.Location = new System.Drawing.Point(326, 420);
            this.btnAgreeTermsAndConditionsView.Name = "btnAgreeTermsAndConditionsView";
            this.btnAgreeTermsAndConditionsView.Size = new System.Drawing.Size(176, 33);
            this.btnAgreeTermsAndConditionsView.TabIndex = 23;
            this.btnAgreeTermsAndConditionsView.Text = "View our Terms and Conditions";
            this.btnAgreeTermsAndConditionsView.Click += new System.EventHandler(this.btnAgreeTermsAndConditionsView_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Reddit Sans", 12F);
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(19, 87);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(112, 21);
            this.label4.TabIndex = 20;
            this.label4.Text = "Email";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlAccount
            // 
            this.pnlAccount.Controls.Add(this.label26);
            this.pnlAccount.Controls.Add(this.txtContactName);
            this.pnlAccount.Controls.Add(this.txtPassword);
            this.pnlAccount.Controls.Add(this.label52);
            this.pnlAccount.Controls.Add(this.label51);
            this.pnlAccount.Controls.Add(this.txtContactZip);
            this.pnlAccount.Controls.Add(this.btnSubmitWeb);
            this.pnlAccount.Controls.Add(this.txtContactCity);
            this.pnlAccount.Controls.Add(this.btnCheckEmail);
            this.pnlAccount.Controls.Add(this.cBoxUserAgree);
            this.pnlAccount.Controls.Add(this.lstContactState);
            this.pnlAccount.Controls.Add(this.lbl_companyAddress_state);
            this.pnlAccount.Controls.Add(this.txtContactAddress2);
            this.pnlAccount.Controls.Add(this.lbl_companyAddress_lbl);
            this.pnlAccount.Controls.Add(this.txtContactAddress1);
            this.pnlAccount.Controls.Add(this.lbl_companyZip);
            this.pnlAccount.Controls.Add(this.lbl_companyAddress);
            this.pnlAccount.Controls.Add(this.nudTabLicenses);
            this.pnlAccount.Controls.Add(this.lbl_companyCity);
            this.pnlAccount.Controls.Add(this.label35);
            this.pnlAccount.Controls.Add(this.label47);
            this.pnlAccount.Controls.Add(this.lbl_tabCount);
            this.pnlAccount.Controls.Add(this.label49);
            this.pnlAccount.Controls.Add(this.label48);
            this.pnlAccount.Controls.Add(this.label37);
            this.pnlAccount.Controls.Add(this.label43);
            this.pnlAccount.Controls.Add(this.label45);
            this.pnlAccount.Controls.Add(this.lbl_companyAddress_lbl2);
            this.pnlAccount.Controls.Add(this.label18);
            this.pnlAccount.Controls.Add(this.lbl_companyApt);
            this.pnlAccount.Controls.Add(this.label1);
            this.pnlAccount.Controls.Add(this.txtContactEmail);
            this.pnlAccount.Controls.Add(this.lstSoftware);
            this.pnlAccount.Controls.Add(this.lbl_Product);
            this.pnlAccount.Controls.Add(this.lbl_shippingInformation);
            this.pnlAccount.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlAccount.Location = new System.Drawing.Point(0, 0);
            this.pnlAccount.Name = "pnlAccount";
            this.pnlAccount.Size = new System.Drawing.Size(864, 514);
            this.pnlAccount.TabIndex = 10;
            // 
            // nudTabLicenses
            // 
            this.nudTabLicenses.Location = new System.Drawing.Point(18, 458);
            this.nudTabLicenses.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.nudTabLicenses.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudTabLicenses.Name = "nudTabLicenses";
            this.nudTabLicenses.Size = new System.Drawing.Size(80, 22);
            this.nudTabLicenses.TabIndex = 41;
            this.nudTabLicenses.TabStop = false;
            this.nudTabLicenses.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lbl_invalidIDMessage
            // 
            this.lbl_invalidIDMessage.BackColor = System.Drawing.Color.Transparent;
            this.lbl_invalidIDMessage.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(177)))), ((int)(((byte)(80)))));
            this.lbl_invalidIDMessage.BackgroundStyle.BackColorGradientAngle = 90;
            this.lbl_invalidIDMessage.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.lbl_invalidIDMessage.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(62)))), ((int)(((byte)(150)))));
            this.lbl_invalidIDMessage.BackgroundStyle.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(62)))), ((int)(((byte)(150)))));
            this.lbl_invalidIDMessage.BackgroundStyle.BorderWidth = 2;
            this.lbl_invalidIDMessage.BackgroundStyle.Class = "";
            this.lbl_invalidIDMessage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.lbl_invalidIDMessage.BackgroundStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lbl_invalidIDMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.lbl_invalidIDMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(73)))), ((int)(((byte)(125)))));
            this.lbl_invalidIDMessage.Location = new System.Drawing.Point(205, 118);
            this.lbl_invalidIDMessage.Name = "lbl_invalidIDMessage";
            this.lbl_invalidIDMessage.Size = new System.Drawing.Size(300, 500);
            this.lbl_invalidIDMessage.TabIndex = 3;
            this.lbl_invalidIDMessage.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // view_customer_license_tabsBindingSource
            // 
            this.view_customer_license_tabsBindingSource.DataSource = typeof(TelvoLio.License.view_customer_license);
            // 
            // tabOrderSummary
            // 
            this.tabOrderSummary.AttachedControl = this.tabWebPaymentCreditCard;
            this.tabOrderSummary.GlobalItem = false;
            this.tabOrderSummary.Name = "tabOrderSummary";
            this.tabOrderSummary.Text = "Order Summary";
            // 
            // tabWebPaymentCreditCard
            // 
            this.tabWebPaymentCreditCard.BackColor = System.Drawing.Color.White;
            this.tabWebPaymentCreditCard.Controls.Add(this.pnlOrderSummary);
            this.tabWebPaymentCreditCard.Controls.Add(this.pnlPaymentCreditCard);
            this.tabWebPaymentCreditCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabWebPaymentCreditCard.Location = new System.Drawing.Point(0, 50);
            this.tabWebPaymentCreditCard.Name = "tabWebPaymentCreditCard";
            this.tabWebPaymentCreditCard.Size = new System.Drawing.Size(864, 518);
            this.tabWebPaymentCreditCard.TabIndex = 3;
            this.tabWebPaymentCreditCard.TabItem = this.tabOrderSummary;
            // 
            // pnlOrderSummary
            // 
            this.pnlOrderSummary.Controls.Add(this.btnSubmitWebTwo);
            this.pnlOrderSummary.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlOrderSummary.Location = new System.Drawing.Point(0, 0);
            this.pnlOrderSummary.Name = "pnlOrderSummary";
            this.pnlOrderSummary.Size = new System.Drawing.Size(864, 514);
            this.pnlOrderSummary.TabIndex = 0;
            // 
            // btnSubmitWebTwo
            // 
            this.btnSubmitWebTwo.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            // 
            // 
            // 
            this.btnSubmitWebTwo.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(209)))), ((int)(((byte)(155)))));
            this.btnSubmitWebTwo.BackgroundStyle.BackColorGradientAngle = 90;
            this.btnSubmitWebTwo.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.btnSubmitWebTwo.BackgroundStyle.BorderBottomWidth = 1;
            this.btnSubmitWebTwo.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(122)))), ((int)(((byte)(122)))));
            this.btnSubmitWebTwo.BackgroundStyle.BorderLeftWidth = 1;
            this.btnSubmitWebTwo.BackgroundStyle.BorderRightWidth = 1;
            this.btnSubmitWebTwo.BackgroundStyle.BorderTopWidth = 1;
            this.btnSubmitWebTwo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.btnSubmitWebTwo.BackgroundStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnSubmitWebTwo.Enabled = false;
            this.btnSubmitWebTwo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnSubmitWebTwo.ForeColor = System.Drawing.Color.Black;
            this.btnSubmitWebTwo.Location = new System.Drawing.Point(22, 433);
            this.btnSubmitWebTwo.Name = "btnSubmitWebTwo";
            this.btnSubmitWebTwo.Size = new System.Drawing.Size(214, 33);
            this.btnSubmitWebTwo.TabIndex = 28;
            this.btnSubmitWebTwo.Text = "Submit Order";
            this.btnSubmitWebTwo.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // pnlPaymentCreditCard
            // 
            this.pnlPaymentCreditCard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPaymentCreditCard.Controls.Add(this.lblDiscount);
            this.pnlPaymentCreditCard.Controls.Add(this.chkPaymentCreditCardDifferentAddress);
            this.pnlPaymentCreditCard.Controls.Add(this.lbl_paymentCompanyAptLbl);
            this.pnlPaymentCreditCard.Controls.Add(this.label17);
            this.pnlPaymentCreditCard.Controls.Add(this.btnApplyDiscount);
            this.pnlPaymentCreditCard.Controls.Add(this.label29);
            this.pnlPaymentCreditCard.Controls.Add(this.label34);
            this.pnlPaymentCreditCard.Controls.Add(this.lbl_paymentCompanyAddress);
            this.pnlPaymentCreditCard.Controls.Add(this.label13);
            this.pnlPaymentCreditCard.Controls.Add(this.txtDiscountCode);
            this.pnlPaymentCreditCard.Controls.Add(this.label30);
            this.pnlPaymentCreditCard.Controls.Add(this.label_paymentCreditCardAddress2);
            this.pnlPaymentCreditCard.Controls.Add(this.txtPaymentCreditCardAddress2);
            this.pnlPaymentCreditCard.Controls.Add(this.txtPaymentCreditCardAddress1);
            this.pnlPaymentCreditCard.Controls.Add(this.label_paymentCreditCardAddress1);
            this.pnlPaymentCreditCard.Controls.Add(this.label_paymentCreditCardCity);
            this.pnlPaymentCreditCard.Controls.Add(this.chkReviewChoice1);
            this.pnlPaymentCreditCard.Controls.Add(this.txtPaymentCreditCardApt);
            this.pnlPaymentCreditCard.Controls.Add(this.label25);
            this.pnlPaymentCreditCard.Controls.Add(this.txtPaymentCreditCardCity);
            this.pnlPaymentCreditCard.Controls.Add(this.label22);
            this.pnlPaymentCreditCard.Controls.Add(this.chkReviewChoice2);
            this.pnlPaymentCreditCard.Controls.Add(this.label46);
            this.pnlPaymentCreditCard.Controls.Add(this.lstPaymentCreditCardState);
            this.pnlPaymentCreditCard.Controls.Add(this.btnSubmitCreditCard);
            this.pnlPaymentCreditCard.Controls.Add(this.label24);
            this.pnlPaymentCreditCard.Controls.Add(this.lstPaymentCreditCardExpireMonth);
            this.pnlPaymentCreditCard.Controls.Add(this.label31);
            this.pnlPaymentCreditCard.Controls.Add(this.lstPaymentCreditCardExpireYear);
            this.pnlPaymentCreditCard.Controls.Add(this.label32);
            this.pnlPaymentCreditCard.Controls.Add(this.txtPaymentCreditCardZip);
            this.pnlPaymentCreditCard.Controls.Add(this.label33);
            this.pnlPaymentCreditCard.Controls.Add(this.lstComputerType);
            this.pnlPaymentCreditCard.Controls.Add(this.txtPaymentCreditCardCompany);
            this.pnlPaymentCreditCard.Controls.Add(this.label44);
            this.pnlPaymentCreditCard.Controls.Add(this.txtPaymentCreditCardNumber);
            this.pnlPaymentCreditCard.Controls.Add(this.label36);
            this.pnlPaymentCreditCard.Controls.Add(this.txtPaymentCreditCardCVV);
            this.pnlPaymentCreditCard.Controls.Add(this.lstPaymentCreditCardType);
            this.pnlPaymentCreditCard.Controls.Add(this.label27);
            this.pnlPaymentCreditCard.Controls.Add(this.txtPaymentCreditCardLastName);
            this.pnlPaymentCreditCard.Controls.Add(this.label28);
            this.pnlPaymentCreditCard.Controls.Add(this.txtPaymentCreditCardFirstName);
            this.pnlPaymentCreditCard.Controls.Add(this.label6);
            this.pnlPaymentCreditCard.Controls.Add(this.label20);
            this.pnlPaymentCreditCard.Controls.Add(this.label18);
            this.pnlPaymentCreditCard.Controls.Add(this.label21);
            this.pnlPaymentCreditCard.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlPaymentCreditCard.Location = new System.Drawing.Point(0, 0);
            this.pnlPaymentCreditCard.Name = "pnlPaymentCreditCard";
            this.pnlPaymentCreditCard.Size = new System.Drawing.Size(864, 514);
            this.pnlPaymentCreditCard.TabIndex = 12;
            // 
            // tabRegistration
            // 
            this.tabRegistration.AttachedControl = this.tabWebRegistration;
            this.tabRegistration.GlobalItem = false;
            this.tabRegistration.Name = "tabRegistration";
            this.tabRegistration.Text = "WebRegistration";
            // 
            // pnlPhoneRegister
            // 
            this.pnlPhoneRegister.Controls.Add(this.label7);
            this.pnlPhoneRegister.Controls.Add(this.txtContactPhone);
            this.pnlPhoneRegister.Controls.Add(this.label_InvoiceID);
            this.pnlPhoneRegister.Controls.Add(this.btnSubmitPhone);
            this.pnlPhoneRegister.Controls.Add(this.label10);
            this.pnlPhoneRegister.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlPhoneRegister.Location = new System.Drawing.Point(864, 0);
            this.pnlPhoneRegister.Name = "pnlPhoneRegister";
            this.pnlPhoneRegister.Size = new System.Drawing.Size(864, 514);
            this.pnlPhoneRegister.TabIndex = 0;
            // 
            // pnlRegistration
            // 
            this.pnlRegistration.Controls.Add(this.lbl_invalidIDMessage);
            this.pnlRegistration.Controls.Add(this.label5);
            this.pnlRegistration.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlRegistration.Location = new System.Drawing.Point(0, 0);
            this.pnlRegistration.Name = "pnlRegistration";
            this.pnlRegistration.Size = new System.Drawing.Size(864, 514);
            this.pnlRegistration.TabIndex = 0;
            // 
            // tabOrderComplete
            // 
            this.tabOrderComplete.AttachedControl = this.tabWebRegistration;
            this.tabOrderComplete.GlobalItem = false;
            this.tabOrderComplete.Name = "tabOrderComplete";
            this.tabOrderComplete.Text = "Order Complete";
            // 
            // tabWebRegistration
            // 
            this.tabWebRegistration.BackColor = System.Drawing.Color.White;
            this.tabWebRegistration.Controls.Add(this.pnlOrderDownload);
            this.tabWebRegistration.Controls.Add(this.pnlOrderComplete);
            this.tabWebRegistration.Controls.Add(this.pnlMultiTabRegistration);
            this.tabWebRegistration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabWebRegistration.Location = new System.Drawing.Point(0, 50);
            this.tabWebRegistration.Name = "tabWebRegistration";
            this.tabWebRegistration.Size = new System.Drawing.Size(864, 518);
            this.tabWebRegistration.TabIndex = 2;
            this.tabWebRegistration.TabItem = this.tabRegistration;
            // 
            // pnlOrderDownload
            // 
            this.pnlOrderDownload.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlOrderDownload.Location = new System.Drawing.Point(0, 0);
            this.pnlOrderDownload.Name = "pnlOrderDownload";
            this.pnlOrderDownload.Size = new System.Drawing.Size(864, 514);
            this.pnlOrderDownload.TabIndex = 3;
            // 
            // btnHideMessage
            // 
            this.btnHideMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.btnHideMessage.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(209)))), ((int)(((byte)(155)))));
            this.btnHideMessage.BackgroundStyle.BackColorGradientAngle = 90;
            this.btnHideMessage.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.btnHideMessage.BackgroundStyle.BorderBottomWidth = 1;
            this.btnHideMessage.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(122)))), ((int)(((byte)(122)))));
            this.btnHideMessage.BackgroundStyle.BorderLeftWidth = 1;
            this.btnHideMessage.BackgroundStyle.BorderRightWidth = 1;
            this.btnHideMessage.BackgroundStyle.BorderTopWidth = 1;
            this.btnHideMessage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.btnHideMessage.BackgroundStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnHideMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnHideMessage.ForeColor = System.Drawing.Color.Black;
            this.btnHideMessage.Location = new System.Drawing.Point(795, 535);
            this.btnHideMessage.Name = "btnHideMessage";
            this.btnHideMessage.Size = new System.Drawing.Size(59, 23);
            this.btnHideMessage.TabIndex = 5;
            this.btnHideMessage.Text = "Hide(Esc)";
            // 
            // pnlOrderComplete
            // 
            this.pnlOrderComplete.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlOrderComplete.Location = new System.Drawing.Point(0, 0);
            this.pnlOrderComplete.Name = "pnlOrderComplete";
            this.pnlOrderComplete.Size = new System.Drawing.Size(864, 514);
            this.pnlOrderComplete.TabIndex = 2;
            // 
            // pnlMultiTabRegistration
            // 
            this.pnlMultiTabRegistration.Controls.Add(this.pnlRegistration);
            this.pnlMultiTabRegistration.Controls.Add(this.pnlPhoneRegister);
            this.pnlMultiTabRegistration.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMultiTabRegistration.Location = new System.Drawing.Point(0, 0);
            this.pnlMultiTabRegistration.Name = "pnlMultiTabRegistration";
            this.pnlMultiTabRegistration.Size = new System.Drawing.Size(864, 514);
            this.pnlMultiTabRegistration.TabIndex = 1;
            // 
            // label_InvoiceID
            // 
            this.label_InvoiceID.BackColor = System.Drawing.Color.Transparent;
            this.label_InvoiceID.Font = new System.Drawing.Font("Reddit Sans", 12F);
            this.label_InvoiceID.ForeColor = System.Drawing.Color.Black;
            this.label_InvoiceID.Location = new System.Drawing.Point(0, 230);
            this.label_InvoiceID.Name = "label_InvoiceID";
            this.label_InvoiceID.Size = new System.Drawing.Size(497, 91);
            this.label_InvoiceID.TabIndex = 19;
            this.label_InvoiceID.Text = "you can also use your Invoice # to register your credit card.";
            this.label_InvoiceID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PurchaseSoftware
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(864, 568);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.btnHideMessage);
            this.Controls.Add(this.sxMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "PurchaseSoftware";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Software Registration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PurchaseSoftware_FormClosing);
            this.Load += new System.EventHandler(this.PurchaseSoftware_Load);
            ((System.ComponentModel.ISupportInitialize)(this.sxMain)).EndInit();
            this.sxMain.ResumeLayout(false);
            this.tabWebSignUp.ResumeLayout(false);
            this.pnlAccount.ResumeLayout(false);
            this.pnlAccount.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTabLicenses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.view_customer_license_tabsBindingSource)).EndInit();
            this.tabWebPaymentCreditCard.ResumeLayout(false);
            this.pnlOrderSummary.ResumeLayout(false);
            this.pnlPaymentCreditCard.ResumeLayout(false);
            this.pnlPaymentCreditCard.PerformLayout();
            this.pnlPhoneRegister.ResumeLayout(false);
            this.pnlPhoneRegister.PerformLayout();
            this.pnlRegistration.ResumeLayout(false);
            this.tabWebRegistration.ResumeLayout(false);
            this.pnlOrderDownload.ResumeLayout(false);
            this.pnlOrderComplete.ResumeLayout(false);
            this.pnlMultiTabRegistration.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox lstSoftware;
        private System.Windows.Forms.Panel pnlMain;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPassword;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPasswordConfirm;
        private System.Windows.Forms.Label label2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtContactAddress1;
        private System.Windows.Forms.Label label3;
        private DevComponents.DotNetBar.ButtonX btnSubmitWeb;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private DevComponents.DotNetBar.ButtonX btnSubmitPhone;
        private DevComponents.DotNetBar.LabelX lblStatus;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.ComboBox lstPaymentCreditCardType;
        private System.Windows.Forms.CheckBox cBoxUserAgree;
        private DevComponents.DotNetBar.ButtonX btnCheckEmail;
        private System.Windows.Forms.NumericUpDown nudTabLicenses;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPaymentCreditCardCVV;
        private System.Windows.Forms.BindingSource view_customer_license_tabsBindingSource;
        private System.Windows.Forms.Label label35;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPaymentCreditCardNumber;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label lblDiscount;
        private DevComponents.DotNetBar.Controls.TextBoxX txtContactAddress2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPaymentCreditCardApt;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPaymentCreditCardCity;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPaymentCreditCardAddress2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPaymentCreditCardAddress1;
        private DevComponents.DotNetBar.ButtonItem btnHide;
        private DevComponents.DotNetBar.ButtonX btnApplyDiscount;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPaymentCreditCardCompany;
        private System.Windows.Forms.Label label6;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPaymentCreditCardLastName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPaymentCreditCardFirstName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDiscountCode;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label_paymentCreditCardCity;
        private System.Windows.Forms.Label label_paymentCreditCardAddress2;
        private System.Windows.Forms.Label label_paymentCreditCardAddress1;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label_paymentCompanyAddress;
        private System.Windows.Forms.Label label_paymentCompanyAptLbl;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.ComboBox lstComputerType;
        private System.Windows.Forms.ComboBox lstContactState;
        private System.Windows.Forms.ComboBox lstPaymentCreditCardState;
        private System.Windows.Forms.ComboBox lstPaymentCreditCardExpireMonth;
        private System.Windows.Forms.ComboBox lstPaymentCreditCardExpireYear;
        private System.Windows.Forms.CheckBox chkPaymentCreditCardDifferentAddress;
        private System.Windows.Forms.CheckBox chkReviewChoice2;
        private System.Windows.Forms.CheckBox chkReviewChoice1;
        private DevComponents.DotNetBar.DotNetBarManager dnbManager;
        private DevComponents.DotNetBar.SuperTabControl sxMain;
        private DevComponents.DotNetBar.SuperTabItem tabAccount;
        private DevComponents.DotNetBar.SuperTabItem tabOrderSummary;
        private DevComponents.DotNetBar.SuperTabItem tabRegistration;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkAgreeTermsAndConditions;
        private DevComponents.DotNetBar.ButtonX btnAgreeTermsAndConditionsView;
        private System.Windows.Forms.Label label4;
        private DevComponents.DotNetBar.Controls.TextBoxX txtContactEmail;
        private DevComponents.DotNetBar.Controls.TextBoxX txtContactPhone;
        private DevComponents.DotNetBar.Controls.TextBoxX txtContactZip;
        private DevComponents.DotNetBar.Controls.TextBoxX txtContactCity;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPaymentCreditCardZip;
        private DevComponents.DotNetBar.Controls.TextBoxX txtContactName;
        private System.Windows.Forms.Panel pnlPaymentCreditCard;
        private System.Windows.Forms.Panel pnlOrderSummary;
        private System.Windows.Forms.Panel pnlPhoneRegister;
        private System.Windows.Forms.Panel pnlRegistration;
        private System.Windows.Forms.Panel pnlAccount;
        private LogicNP.CryptoLicensing.Generator.CryptoLicenseActivator cryptoLicenseActivator1;
        private DevComponents.DotNetBar.Notifications.Toast toast;
        private DevComponents.DotNetBar.ButtonX btnSubmitCreditCard;
        private DevComponents.DotNetBar.ButtonX btnSubmitWebTwo;
        private System.Windows.Forms.Label label1_edit;
        private DevComponents.DotNetBar.SuperTabControlPanel tabWebSignUp;
        private DevComponents.DotNetBar.SuperTabControlPanel tabWebPaymentCreditCard;
        private System.Windows.Forms.Label label_PasswordConfirm;
        private DevComponents.DotNetBar.LabelX lbl_invalidIDMessage;
        private System.Windows.Forms.Label lbl_Product;
        private System.Windows.Forms.Label lbl_companyAddress_state;
        private System.Windows.Forms.Label lbl_companyAddress_lbl;
        private System.Windows.Forms.Label lbl_companyZip;
        private System.Windows.Forms.Label lbl_companyAddress;
        private System.Windows.Forms.Label lbl_companyCity;
        private System.Windows.Forms.Label lbl_tabCount;
        private System.Windows.Forms.Label lbl_companyAddress_lbl2;
        private System.Windows.Forms.Label lbl_companyApt;
        private System.Windows.Forms.Label lbl_shippingInformation;
        private System.Windows.Forms.Label lbl_paymentCreditCardAddress2;
        private System.Windows.Forms.Label lbl_paymentCreditCardAddress1;
        private System.Windows.Forms.Label lbl_paymentCreditCardCity;
        private System.Windows.Forms.Label lbl_paymentCompanyAddress;
        private System.Windows.Forms.Label lbl_paymentCompanyAptLbl;
        private System.Windows.Forms.Label lbl_systemRequirements;
        private DevComponents.DotNetBar.SuperTabItem tabOrderComplete;
        private DevComponents.DotNetBar.SuperTabControlPanel tabWebRegistration;
        private System.Windows.Forms.Panel pnlOrderDownload;
        private System.Windows.Forms.Panel pnlOrderComplete;
        private System.Windows.Forms.Panel pnlMultiTabRegistration;
        private DevComponents.DotNetBar.ButtonX btnHideMessage;
        private System.Windows.Forms.Label label_InvoiceID;
    }
}

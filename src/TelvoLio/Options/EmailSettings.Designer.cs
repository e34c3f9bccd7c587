namespace TelvoLio.Options
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using EASendMail;
    
    public class EmailSettings : UserControl
	{
        IContainer components = null;
        GroupPanel groupPanel1;
        LabelX labelX1;
        TextBoxX txtEmailFrom;
        CheckBoxX cbEmailActive;
        LabelX labelX2;
        TextBoxX txtEmailSenderPassword;
        LabelX labelX3;
        TextBoxX txtSenderName;
        LabelX labelX4;
        LabelX labelX6;
        LabelX labelX7;
        ButtonX btnTestEmail;
        TextBoxX txtEmailReceiver;
        TextBoxX txtEmailSmtpServer;
        TextBoxX txtEmailPort;
        ButtonX btnBrowseEmailAttachments;
        CheckBoxX cbEmailAttachment;
        OpenFileDialog openFileDialog1;
        readonly DBConnect Conn = new DBConnect(Utility.DBMode.Empty);
		public EmailSettings()
		{
			InitializeComponent();
		}
        void EmailSettings_Load(object sender, EventArgs e)
        {
            txtEmailSmtpServer.Text = Conn.GetSetting(SysConfig.EmailSmtp, String.Empty, true);
            txtEmailPort.Text = Conn.GetSetting(SysConfig.EmailPort, String.Empty, true);
            txtEmailFrom.Text = Conn.GetSetting(SysConfig.EmailOn, String.Empty, true);
            txtEmailSenderPassword.Text = Utility.Encryption.Decrypt(Conn.GetSetting(SysConfig.EmailPassword, String.Empty, true));
            txtSenderName.Text = Conn.GetSetting(SysConfig.EmailSenderName, String.Empty, true);
        }
        void TextBox_Validated(object sender, EventArgs e)
        {
            TextBoxX tx = sender as TextBoxX;
            if (tx.Tag.ToString() == SysConfig.EmailPassword)
                Conn.SaveSetting(tx.Tag.ToString(), Utility.Encryption.Encrypt(tx.Text));
            else
                Conn.SaveSetting(tx.Tag.ToString(), tx.Text);
        }
        void cbEmailActive_CheckedChanged(object sender, EventArgs e)
        {
            if(cbEmailActive.Checked == true)
                txtEmailSenderPassword.PasswordChar = Convert.ToChar(8226);
            else
                txtEmailSenderPassword.PasswordChar = Convert.ToChar(0);
        }
        void btnTestEmail_Click(object sender, EventArgs e)
        {
            var mail = new SmtpMail("YOUR-LICENSE-CODE");
            var smtp = new SmtpClient();
            try
            {
                mail.Reset();
                mail.DeliveryNotification = DeliveryNotificationOptions.OnSuccess;
                mail.From = new MailAddress(txtEmailFrom.Text, txtSenderName.Text);
                mail.To.Add(new MailAddress(txtEmailFrom.Text, txtEmailFrom.Text));
                mail.Cc.Add(new MailAddress(txtEmailReceiver.Text));
                mail.Subject = "Welcome to FFL-BOUND";
                mail.IsHTML = true;
                if (cbEmailAttachment.Checked == true)
                {
                    openFileDialog1.Multiselect = false;
                    openFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    openFileDialog1.Title = "Locate an attachment for a notification email";
                    openFileDialog1.FileName = "FFLNotification.txt";
                    openFileDialog1.Filter = "TXT FIle | *.txt | All files (*.*) | *.*";
                    openFileDialog1.CheckFileExists = true;
                    if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
                    {
                        try
                        { mail.AddAttachment(openFileDialog1.FileName); }
                        catch (Exception)
                        {
                            DialogResult dr = MessageBox.Show("FFL Tools can't get find or attach this file. Please check the file name, path, permissions...", "Unable to add attachment", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                }
                var server = new SmtpServer(txtEmailSmtpServer.Text);
                server.Protocol = ServerProtocol.SMTP;
                server.Port = Convert.ToInt32(txtEmailPort.Text);
                server.User = txtEmailFrom.Text;
                server.Password = txtEmailSenderPassword.Text;
                smtp.SendMail(server, mail);
                Console.WriteLine("Email sent sucessfully from SmtpMail component!");
            }
            catch (SmtpServerException ep)
            {
                Console.WriteLine("SMTP server return error");
                Utility.ErrorLogger.LogError("Email could not be send sucessfully from SmtpMail component!", ep.ToString());
            }
            catch (FormatException ep)
            {
                Console.WriteLine("SMTP port is not a valid number");
                Utility.ErrorLogger.LogError("Email could not be send sucessfully from SmtpMail component!", ep.ToString());
            }
        }
        void btnBrowseEmailAttachments_Click(object sender, EventArgs e)
        {
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        void InitializeComponent()
        {
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cbEmailAttachment = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnBrowseEmailAttachments = new DevComponents.DotNetBar.ButtonX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.txtEmailReceiver = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cbEmailActive = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.txtSenderName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.txtEmailPort = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.btnTestEmail = new DevComponents.DotNetBar.ButtonX();
            this.txtEmailFrom = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtEmailSenderPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtEmailSmtpServer = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.cbEmailAttachment);
            this.groupPanel1.Controls.Add(this.btnBrowseEmailAttachments);
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Controls.Add(this.txtEmailReceiver);
            this.groupPanel1.Controls.Add(this.cbEmailActive);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Controls.Add(this.txtSenderName);
            this.groupPanel1.Controls.Add(this.labelX3);
            this.groupPanel1.Controls.Add(this.txtEmailPort);
            this.groupPanel1.Controls.Add(this.labelX4);
            this.groupPanel1.Controls.Add(this.labelX6);
            this.groupPanel1.Controls.Add(this.labelX7);
            this.groupPanel1.Controls.Add(this.btnTestEmail);
            this.groupPanel1.Controls.Add(this.txtEmailFrom);
            this.groupPanel1.Controls.Add(this.txtEmailSenderPassword);
            this.groupPanel1.Controls.Add(this.txtEmailSmtpServer);
            this.groupPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel1.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupPanel1.Location = new System.Drawing.Point(5, 73);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupPanel1.Size = new System.Drawing.Size(498, 190);
            // 
            // 
            // 
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 0;
            this.groupPanel1.Text = "Email Settings";
            // 
            // cbEmailAttachment
            // 
            this.cbEmailAttachment.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.cbEmailAttachment.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbEmailAttachment.CheckSignSize = new System.Drawing.Size(13, 13);
            this.cbEmailAttachment.Location = new System.Drawing.Point(6, 147);
            this.cbEmailAttachment.Name = "cbEmailAttachment";
            this.cbEmailAttachment.Size = new System.Drawing.Size(165, 21);
            this.cbEmailAttachment.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cbEmailAttachment.TabIndex = 4;
            this.cbEmailAttachment.Text = "Add Email Attachment";
            // 
            // btnBrowseEmailAttachments
            // 
            this.btnBrowseEmailAttachments.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBrowseEmailAttachments.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnBrowseEmailAttachments.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowseEmailAttachments.Location = new System.Drawing.Point(3, 238);
            this.btnBrowseEmailAttachments.Name = "btnBrowseEmailAttachments";
            this.btnBrowseEmailAttachments.Size = new System.Drawing.Size(166, 32);
            this.btnBrowseEmailAttachments.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.btnBrowseEmailAttachments.TabIndex = 14;
            this.btnBrowseEmailAttachments.Text = "Browse An Attachment";
            this.btnBrowseEmailAttachments.Click += new System.EventHandler(this.btnBrowseEmailAttachments_Click);
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(408, 122);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(85, 21);
            this.labelX1.TabIndex = 16;
            this.labelX1.Text = "Email From";
            // 
            // txtEmailReceiver
            // 
            // 
            // 
            // 
            this.txtEmailReceiver.Border.Class = "TextBoxBorder";
            this.txtEmailReceiver.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtEmailReceiver.Location = new System.Drawing.Point(131, 203);
            this.txtEmailReceiver.Name = "txtEmailReceiver";
            this.txtEmailReceiver.ReadOnly = true;
            this.txtEmailReceiver.Size = new System.Drawing.Size(358, 23);
            this.txtEmailReceiver.TabIndex = 5;
            this.txtEmailReceiver.Tag = "";
            // 
            // cbEmailActive
            // 
            // 
            // 
            // 
            this.cbEmailActive.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbEmailActive.CheckSignSize = new System.Drawing.Size(13, 13);
            this.cbEmailActive.Location = new System.Drawing.Point(385, 13);
            this.cbEmailActive.Name = "cbEmailActive";
            this.cbEmailActive.Size = new System.Drawing.Size(108, 21);
            this.cbEmailActive.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cbEmailActive.TabIndex = 1;
            this.cbEmailActive.ThreeState = true;
            this.cbEmailActive.CheckedChanged += new System.EventHandler(this.cbEmailActive_CheckedChanged);
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(16, 95);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(109, 21);
            this.labelX2.TabIndex = 18;
            this.labelX2.Text = "Sender Password";
            // 
            // txtSenderName
            // 
            // 
            // 
            // 
            this.txtSenderName.Border.Class = "TextBoxBorder";
            this.txtSenderName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSenderName.Location = new System.Drawing.Point(131, 39);
            this.txtSenderName.Name = "txtSenderName";
            this.txtSenderName.ReadOnly = true;
            this.txtSenderName.Size = new System.Drawing.Size(250, 21);
            this.txtSenderName.TabIndex = 1;
            this.txtSenderName.Tag = SysConfig.EmailSenderName;
            this.txtSenderName.Validated += new System.EventHandler(this.TextBox_Validated);
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(26, 40);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(99, 21);
            this.labelX3.TabIndex = 20;
            this.labelX3.Text = "Sender Name";
            // 
            // txtEmailPort
            // 
            // 
            // 
            // 
            this.txtEmailPort.Border.Class = "TextBoxBorder";
            this.txtEmailPort.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtEmailPort.Location = new System.Drawing.Point(131, 174);
            this.txtEmailPort.Name = "txtEmailPort";
            this.txtEmailPort.ReadOnly = true;
            this.txtEmailPort.Size = new System.Drawing.Size(114, 21);
            this.txtEmailPort.TabIndex = 7;
            this.txtEmailPort.Tag = SysConfig.EmailPort;
            this.txtEmailPort.Validated += new System.EventHandler(this.TextBox_Validated);
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(45, 118);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(80, 21);
            this.labelX4.TabIndex = 24;
            this.labelX4.Text = "SMTP Server";
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.Location = new System.Drawing.Point(48, 179);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(77, 21);
            this.labelX6.TabIndex = 26;
            this.labelX6.Text = "SMTP Port";
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Location = new System.Drawing.Point(26, 204);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(99, 21);
            this.labelX7.TabIndex = 28;
            this.labelX7.Text = "Receiver Email";
            // 
            // btnTestEmail
            // 
            this.btnTestEmail.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTestEmail.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnTestEmail.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTestEmail.Location = new System.Drawing.Point(170, 238);
            this.btnTestEmail.Name = "btnTestEmail";
            this.btnTestEmail.Size = new System.Drawing.Size(110, 32);
            this.btnTestEmail.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.btnTestEmail.TabIndex = 41;
            this.btnTestEmail.Text = "Test Email";
            this.btnTestEmail.Click += new System.EventHandler(this.btnTestEmail_Click);
            // 
            // txtEmailFrom
            // 
            // 
            // 
            // 
            this.txtEmailFrom.Border.Class = "TextBoxBorder";
            this.txtEmailFrom.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtEmailFrom.Location = new System.Drawing.Point(131, 14);
            this.txtEmailFrom.Name = "txtEmailFrom";
            this.txtEmailFrom.ReadOnly = true;
            this.txtEmailFrom.Size = new System.Drawing.Size(250, 21);
            this.txtEmailFrom.TabIndex = 0;
            this.txtEmailFrom.Tag = SysConfig.EmailOn;
            this.txtEmailFrom.Validated += new System.EventHandler(this.TextBox_Validated);
            // 
            // txtEmailSenderPassword
            // 
            // 
            // 
            // 
            this.txtEmailSenderPassword.Border.Class = "TextBoxBorder";
            this.txtEmailSenderPassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtEmailSenderPassword.Location = new System.Drawing.Point(131, 95);
            this.txtEmailSenderPassword.Name = "txtEmailSenderPassword";
            this.txtEmailSenderPassword.PasswordChar = '\u2022';
            this.txtEmailSenderPassword.ReadOnly = true;
            this.txtEmailSenderPassword.Size = new System.Drawing.Size(250, 21);
            this.txtEmailSenderPassword.TabIndex = 2;
            this.txtEmailSenderPassword.Tag = SysConfig.EmailPassword;
            this.txtEmailSenderPassword.Validated += new System.EventHandler(this.TextBox_Validated);
            // 
            // txtEmailSmtpServer
            // 
            // 
            // 
            // 
            this.txtEmailSmtpServer.Border.Class = "TextBoxBorder";
            this.txtEmailSmtpServer.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtEmailSmtpServer.Location = new System.Drawing.Point(131, 118);
            this.txtEmailSmtpServer.Name = "txtEmailSmtpServer";
            this.txtEmailSmtpServer.ReadOnly = true;
            this.txtEmailSmtpServer.Size = new System.Drawing.Size(358, 23);
            this.txtEmailSmtpServer.TabIndex = 3;
            this.txtEmailSmtpServer.Tag = SysConfig.EmailSmtp;
            this.txtEmailSmtpServer.Validated += new System.EventHandler(this.TextBox_Validated);
            // 
            // EmailSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupPanel1);
            this.Name = "EmailSettings";
            this.Size = new System.Drawing.Size(508, 280);
            this.Load += new System.EventHandler(this.EmailSettings_Load);
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
    }
}

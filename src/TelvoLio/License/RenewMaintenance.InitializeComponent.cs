using DevComponents.DotNetBar;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TelvoLio.License
{
  public partial class RenewMaintenance : OfficeForm
  {

    /// <summary>
    /// Required method for Designer support - do not modify
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RenewMaintenance));
      this.superTabControl1 = new DevComponents.DotNetBar.SuperTabControl();
      this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
      this.cboCardType = new System.Windows.Forms.ComboBox();
      this.labelX1 = new DevComponents.DotNetBar.LabelX();
      this.labelX5 = new DevComponents.DotNetBar.LabelX();
      this.picCCLocked = new System.Windows.Forms.PictureBox();
      this.textBoxX5 = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.labelX7 = new DevComponents.DotNetBar.LabelX();
      this.textBoxX10 = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.textBoxX4 = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.labelX6 = new DevComponents.DotNetBar.LabelX();
      this.labelX9 = new DevComponents.DotNetBar.LabelX();
      this.labelX8 = new DevComponents.DotNetBar.LabelX();
      this.textBoxX9 = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.textBoxX3 = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.buttonX3 = new DevComponents.DotNetBar.ButtonX();
      this.textBoxX8 = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.textBoxX2 = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.textBoxX7 = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.textBoxX1 = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.labelX4 = new DevComponents.DotNetBar.LabelX();
      this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
      this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
      this.picCCLockedTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.picCCUnLocked = new System.Windows.Forms.PictureBox();
      this.labelX3 = new DevComponents.DotNetBar.LabelX();
      this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
      this.lblThankYou = new DevComponents.DotNetBar.LabelX();
      this.lblExpires = new DevComponents.DotNetBar.LabelX();
      this.lblBillingInformation = new DevComponents.DotNetBar.LabelX();
      this.lnkUpgrade = new System.Windows.Forms.LinkLabel();
      this.lblYourVersion = new System.Windows.Forms.Label();
      this.labelX2 = new DevComponents.DotNetBar.LabelX();
      this.superTabItem1 = new DevComponents.DotNetBar.SuperTabItem();
      this.superTabControl1.SuspendLayout();
      this.superTabControlPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picCCLocked)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picCCUnLocked)).BeginInit();
      this.SuspendLayout();
      // superTabControl1
      this.superTabControl1.ControlBox.CloseBox.Name = "";
      this.superTabControl1.ControlBox.MenuBox.Name = "";
      this.superTabControl1.ControlBox.Name = "";
      this.superTabControl1.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControl1.ControlBox.MenuBox,
            this.superTabControl1.ControlBox.CloseBox});
      this.superTabControl1.Controls.Add(this.superTabControlPanel1);
      this.superTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.superTabControl1.Location = new System.Drawing.Point(0, 0);
      this.superTabControl1.Name = "superTabControl1";
      this.superTabControl1.ReorderTabsEnabled = true;
      this.superTabControl1.SelectedTabFont = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.superTabControl1.SelectedTabIndex = 0;
      this.superTabControl1.Size = new System.Drawing.Size(765, 280);
      this.superTabControl1.Style = DevComponents.DotNetBar.eSuperTabStyle.Office2010BackstageBlue;
      this.superTabControl1.TabFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.superTabControl1.TabIndex = 0;
      this.superTabControl1.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabItem1});
      this.superTabControl1.Text = "superTabControl1";
      // superTabControlPanel1
      this.superTabControlPanel1.Controls.Add(this.cboCardType);
      this.superTabControlPanel1.Controls.Add(this.labelX1);
      this.superTabControlPanel1.Controls.Add(this.labelX5);
      this.superTabControlPanel1.Controls.Add(this.picCCLocked);
      this.superTabControlPanel1.Controls.Add(this.textBoxX5);
      this.superTabControlPanel1.Controls.Add(this.labelX7);
      this.superTabControlPanel1.Controls.Add(this.textBoxX10);
      this.superTabControlPanel1.Controls.Add(this.textBoxX4);
      this.superTabControlPanel1.Controls.Add(this.labelX6);
      this.superTabControlPanel1.Controls.Add(this.labelX9);
      this.superTabControlPanel1.Controls.Add(this.labelX8);
      this.superTabControlPanel1.Controls.Add(this.textBoxX9);
      this.superTabControlPanel1.Controls.Add(this.textBoxX3);
      this.superTabControlPanel1.Controls.Add(this.buttonX3);
      this.superTabControlPanel1.Controls.Add(this.textBoxX8);
      this.superTabControlPanel1.Controls.Add(this.textBoxX2);
      this.superTabControlPanel1.Controls.Add(this.textBoxX7);
      this.superTabControlPanel1.Controls.Add(this.textBoxX1);
      this.superTabControlPanel1.Controls.Add(this.labelX4);
      this.superTabControlPanel1.Controls.Add(this.buttonX1);
      this.superTabControlPanel1.Controls.Add(this.buttonX2);
      this.superTabControlPanel1.Controls.Add(this.picCCLockedTextBox);
      this.superTabControlPanel1.Controls.Add(this.picCCUnLocked);
      this.superTabControlPanel1.Controls.Add(this.labelX3);
      this.superTabControlPanel1.Controls.Add(this.dateTimePicker1);
      this.superTabControlPanel1.Controls.Add(this.lblThankYou);
      this.superTabControlPanel1.Controls.Add(this.lblExpires);
      this.superTabControlPanel1.Controls.Add(this.lblBillingInformation);
      this.superTabControlPanel1.Controls.Add(this.lnkUpgrade);
      this.superTabControlPanel1.Controls.Add(this.lblYourVersion);
      this.superTabControlPanel1.Controls.Add(this.labelX2);
      this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.superTabControlPanel1.Location = new System.Drawing.Point(0, 28);
      this.superTabControlPanel1.Name = "superTabControlPanel1";
      this.superTabControlPanel1.SuperTabControl = this.superTabControl1;
      this.superTabControlPanel1.Size = new System.Drawing.Size(765, 252);
      this.superTabControlPanel1.TabIndex = 1;
      this.superTabControlPanel1.TabItem = this.superTabItem1;
      // cboCardType
      this.cboCardType.FormattingEnabled = true;
      this.cboCardType.Location = new System.Drawing.Point(71, 219);
      this.cboCardType.Name = "cboCardType";
      this.cboCardType.Size = new System.Drawing.Size(145, 21);
      this.cboCardType.TabIndex = 71;
      // labelX1
      this.labelX1.BackgroundStyle.Class = "";
      this.labelX1.Location = new System.Drawing.Point(19, 219);
      this.labelX1.Name = "labelX1";
      this.labelX1.Size = new System.Drawing.Size(52, 23);
      this.labelX1.TabIndex = 70;
      this.labelX1.Text = "Card Type:";
      // labelX5
      this.labelX5.BackgroundStyle.Class = "";
      this.labelX5.Location = new System.Drawing.Point(555, 150);
      this.labelX5.Name = "labelX5";
      this.labelX5.Size = new System.Drawing.Size(31, 23);
      this.labelX5.TabIndex = 69;
      this.labelX5.Text = "State";
      // picCCLocked
      this.picCCLocked.Image = ((System.Drawing.Image)(resources.GetObject("picCCLocked.Image")));
      this.picCCLocked.Location = new System.Drawing.Point(621, 127);
      this.picCCLocked.Name = "picCCLocked";
      this.picCCLocked.Size = new System.Drawing.Size(40, 46);
      this.picCCLocked.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.picCCLocked.TabIndex = 2;
      this.picCCLocked.TabStop = false;
      this.picCCLocked.Click += new System.EventHandler(this.picCCLocked_Click);
      // textBoxX5
      this.textBoxX5.Border.Class = "TextBoxBorder";
      this.textBoxX5.Location = new System.Drawing.Point(19, 149);
      this.textBoxX5.Name = "textBoxX5";
      this.textBoxX5.Size = new System.Drawing.Size(234, 21);
      this.textBoxX5.TabIndex = 67;
      // labelX7
      this.labelX7.BackgroundStyle.Class = "";
      this.labelX7.Location = new System.Drawing.Point(657, 150);
      this.labelX7.Name = "labelX7";
      this.labelX7.Size = new System.Drawing.Size(52, 23);
      this.labelX7.TabIndex = 66;
      this.labelX7.Text = "ZIP Code";
      // textBoxX10
      this.textBoxX10.Border.Class = "TextBoxBorder";
      this.textBoxX10.Location = new System.Drawing.Point(658, 173);
      this.textBoxX10.Name = "textBoxX10";
      this.textBoxX10.Size = new System.Drawing.Size(64, 21);
      this.textBoxX10.TabIndex = 65;
      // textBoxX4
      this.textBoxX4.Border.Class = "TextBoxBorder";
      this.textBoxX4.Location = new System.Drawing.Point(253, 149);
      this.textBoxX4.Name = "textBoxX4";
      this.textBoxX4.Size = new System.Drawing.Size(214, 21);
      this.textBoxX4.TabIndex = 62;
      // labelX6
      this.labelX6.BackgroundStyle.Class = "";
      this.labelX6.Location = new System.Drawing.Point(19, 128);
      this.labelX6.Name = "labelX6";
      this.labelX6.Size = new System.Drawing.Size(34, 23);
      this.labelX6.TabIndex = 61;
      this.labelX6.Text = "Street";
      // labelX9
      this.labelX9.BackgroundStyle.Class = "";
      this.labelX9.Location = new System.Drawing.Point(555, 128);
      this.labelX9.Name = "labelX9";
      this.labelX9.Size = new System.Drawing.Size(31, 23);
      this.labelX9.TabIndex = 59;
      this.labelX9.Text = "City";
      // labelX8
      this.labelX8.BackgroundStyle.Class = "";
      this.labelX8.Location = new System.Drawing.Point(253, 128);
      this.labelX8.Name = "labelX8";
      this.labelX8.Size = new System.Drawing.Size(65, 23);
      this.labelX8.TabIndex = 58;
      this.labelX8.Text = "Suite/Apt.";
      // textBoxX9
      this.textBoxX9.Border.Class = "TextBoxBorder";
      this.textBoxX9.Location = new System.Drawing.Point(555, 172);
      this.textBoxX9.Name = "textBoxX9";
      this.textBoxX9.Size = new System.Drawing.Size(99, 21);
      this.textBoxX9.TabIndex = 56;
      // textBoxX3
      this.textBoxX3.Border.Class = "TextBoxBorder";
      this.textBoxX3.Location = new System.Drawing.Point(19, 172);
      this.textBoxX3.Name = "textBoxX3";
      this.textBoxX3.Size = new System.Drawing.Size(234, 21);
      this.textBoxX3.TabIndex = 54;
      // buttonX3
      this.buttonX3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.buttonX3.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
      this.buttonX3.Cursor = System.Windows.Forms.Cursors.Hand;
      this.buttonX3.Location = new System.Drawing.Point(618, 207);
      this.buttonX3.Name = "buttonX3";
      this.buttonX3.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(100);
      this.buttonX3.Size = new System.Drawing.Size(104, 31);
      this.buttonX3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
      this.buttonX3.TabIndex = 34;
      this.buttonX3.TextLineAlignment = System.Drawing.StringAlignment.Near;
      this.buttonX3.Click += new System.EventHandler(this.buttonX3_Click);
      // textBoxX8
      this.textBoxX8.Border.Class = "TextBoxBorder";
      this.textBoxX8.Location = new System.Drawing.Point(253, 172);
      this.textBoxX8.Name = "textBoxX8";
      this.textBoxX8.Size = new System.Drawing.Size(296, 21);
      this.textBoxX8.TabIndex = 57;
      // textBoxX2
      this.textBoxX2.Border.Class = "TextBoxBorder";
      this.textBoxX2.Location = new System.Drawing.Point(593, 75);
      this.textBoxX2.Name = "textBoxX2";
      this.textBoxX2.Size = new System.Drawing.Size(128, 21);
      this.textBoxX2.TabIndex = 52;
      // textBoxX7
      this.textBoxX7.Border.Class = "TextBoxBorder";
      this.textBoxX7.Location = new System.Drawing.Point(450, 75);
      this.textBoxX7.Name = "textBoxX7";
      this.textBoxX7.Size = new System.Drawing.Size(137, 21);
      this.textBoxX7.TabIndex = 60;
      // textBoxX1
      this.textBoxX1.Border.Class = "TextBoxBorder";
      this.textBoxX1.Location = new System.Drawing.Point(80, 52);
      this.textBoxX1.Name = "textBoxX1";
      this.textBoxX1.Size = new System.Drawing.Size(377, 21);
      this.textBoxX1.TabIndex = 32;
      // labelX4
      this.labelX4.BackgroundStyle.Class = "";
      this.labelX4.Location = new System.Drawing.Point(583, 55);
      this.labelX4.Name = "labelX4";
      this.labelX4.Size = new System.Drawing.Size(147, 18);
      this.labelX4.TabIndex = 51;
      this.labelX4.Text = "Expiration Date (mm/yy):";
      // buttonX1
      this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
      this.buttonX1.Cursor = System.Windows.Forms.Cursors.Hand;
      this.buttonX1.Location = new System.Drawing.Point(269, 215);
      this.buttonX1.Name = "buttonX1";
      this.buttonX1.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(100);
      this.buttonX1.Size = new System.Drawing.Size(186, 31);
      this.buttonX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
      this.buttonX1.TabIndex = 34;
      this.buttonX1.TextLineAlignment = System.Drawing.StringAlignment.Near;
      this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
      // buttonX2
      this.buttonX2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.buttonX2.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
      this.buttonX2.Cursor = System.Windows.Forms.Cursors.Hand;
      this.buttonX2.Location = new System.Drawing.Point(457, 215);
      this.buttonX2.Name = "buttonX2";
      this.buttonX2.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(100);
      this.buttonX2.Size = new System.Drawing.Size(159, 31);
      this.buttonX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
      this.buttonX2.TabIndex = 34;
      this.buttonX2.TextLineAlignment = System.Drawing.StringAlignment.Near;
      this.buttonX2.Click += new System.EventHandler(this.buttonX2_Click);
      // picCCLockedTextBox
      this.picCCLockedTextBox.Border.Class = "TextBoxBorder";
      this.picCCLockedTextBox.Location = new System.Drawing.Point(616, 174);
      this.picCCLockedTextBox.Name = "picCCLockedTextBox";
      this.picCCLockedTextBox.Size = new System.Drawing.Size(41, 21);
      this.picCCLockedTextBox.TabIndex = 1;
      this.picCCLockedTextBox.Visible = false;
      // picCCUnLocked
      this.picCCUnLocked.Image = ((System.Drawing.Image)(resources.GetObject("picCCUnLocked.Image")));
      this.picCCUnLocked.Location = new System.Drawing.Point(660, 128);
      this.picCCUnLocked.Name = "picCCUnLocked";
      this.picCCUnLocked.Size = new System.Drawing.Size(40, 46);
      this.picCCUnLocked.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.picCCUnLocked.TabIndex = 2;
      this.picCCUnLocked.TabStop = false;
      this.picCCUnLocked.Visible = false;
      this.picCCUnLocked.Click += new System.EventHandler(this.picCCUnLocked_Click);
      // labelX3
      this.labelX3.BackgroundStyle.Class = "";
      this.labelX3.Location = new System.Drawing.Point(563, 77);
      this.labelX3.Name = "labelX3";
      this.labelX3.Size = new System.Drawing.Size(29, 18);
      this.labelX3.TabIndex = 0;
      this.labelX3.Text = "CVC:";
      // dateTimePicker1
      this.dateTimePicker1.CustomFormat = "MM/yy";
      this.dateTimePicker1.Location = new System.Drawing.Point(583, 75);
      this.dateTimePicker1.Name = "dateTimePicker1";
      this.dateTimePicker1.Size = new System.Drawing.Size(142, 21);
      this.dateTimePicker1.TabIndex = 33;
      this.dateTimePicker1.Visible = false;
      // lblThankYou
      this.lblThankYou.BackColor = System.Drawing.Color.Transparent;
      this.lblThankYou.BackgroundStyle.Class = "";
      this.lblThankYou.Location = new System.Drawing.Point(100, 126);
      this.lblThankYou.Name = "lblThankYou";
      this.lblThankYou.Size = new System.Drawing.Size(553, 180);
      this.lblThankYou.TabIndex = 0;
      this.lblThankYou.Text = resources.GetString("lblThankYou.Text");
      this.lblThankYou.Visible = false;
      // lblExpires
      this.lblExpires.BackColor = System.Drawing.Color.Transparent;
      this.lblExpires.BackgroundStyle.Class = "";
      this.lblExpires.Location = new System.Drawing.Point(100, 85);
      this.lblExpires.Name = "lblExpires";
      this.lblExpires.Size = new System.Drawing.Size(435, 40);
      this.lblExpires.TabIndex = 0;
      this.lblExpires.Text = "Your maintenance has already expired or is expiring soon. Please note that expire" +
    "d or expiring maintenance does not limit your use of " + global::TelvoLio.Core.Constants.ApplicationName + " in any way. If you w" +
    "ant to renew your maintenance and help keep this product going, you can do so in" +
    " the comfort of your home or business if you use the form below.";
      // lblBillingInformation
      this.lblBillingInformation.BackColor = System.Drawing.Color.Transparent;
      this.lblBillingInformation.BackgroundStyle.Class = "";
      this.lblBillingInformation.Location = new System.Drawing.Point(16, 100);
      this.lblBillingInformation.Name = "lblBillingInformation";
      this.lblBillingInformation.Size = new System.Drawing.Size(600, 21);
      this.lblBillingInformation.TabIndex = 30;
      this.lblBillingInformation.Text = "Billing Information:";
      // lnkUpgrade
      this.lnkUpgrade.AutoSize = true;
      this.lnkUpgrade.BackColor = System.Drawing.Color.Transparent;
      this.lnkUpgrade.Location = new System.Drawing.Point(458, 36);
      this.lnkUpgrade.Name = "lnkUpgrade";
      this.lnkUpgrade.Size = new System.Drawing.Size(47, 13);
      this.lnkUpgrade.TabIndex = 2;
      this.lnkUpgrade.TabStop = true;
      this.lnkUpgrade.Text = "Upgrade";
      this.lnkUpgrade.Visible = false;
      this.lnkUpgrade.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkUpgrade_LinkClicked);
      // lblYourVersion
      this.lblYourVersion.AutoSize = true;
      this.lblYourVersion.BackColor = System.Drawing.Color.Transparent;
      this.lblYourVersion.Location = new System.Drawing.Point(458, 15);
      this.lblYourVersion.Name = "lblYourVersion";
      this.lblYourVersion.Size = new System.Drawing.Size(35, 13);
      this.lblYourVersion.TabIndex = 1;
      this.lblYourVersion.Text = "Label1";
      this.lblYourVersion.Visible = false;
      // labelX2
      this.labelX2.BackColor = System.Drawing.Color.Transparent;
      this.labelX2.BackgroundStyle.Class = "";
      this.labelX2.Location = new System.Drawing.Point(16, 31);
      this.labelX2.Name = "labelX2";
      this.labelX2.Size = new System.Drawing.Size(600, 18);
      this.labelX2.TabIndex = 0;
      this.labelX2.Text = "Name on Card:";
      // superTabItem1
      this.superTabItem1.AttachedControl = this.superTabControlPanel1;
      this.superTabItem1.GlobalItem = false;
      this.superTabItem1.Name = "superTabItem1";
      this.superTabItem1.Text = "Warranty and Maintenance";
      // RenewMaintenance
      this.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
      this.BackColor = System.Drawing.Color.White;
      this.CancelButton = this.buttonX2;
      this.ClientSize = new System.Drawing.Size(765, 280);
      this.Controls.Add(this.superTabControl1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MaximumSize = new System.Drawing.Size(780, 296);
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(780, 296);
      this.Name = "RenewMaintenance";
      this.Text = "Renew Maintenance";
      this.Load += new System.EventHandler(this.RenewMaintenance_Load);
      this.Shown += new System.EventHandler(this.RenewMaintenance_Shown);
      this.superTabControl1.ResumeLayout(false);
      this.superTabControlPanel1.ResumeLayout(false);
      this.superTabControlPanel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picCCLocked)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picCCUnLocked)).EndInit();
      this.ResumeLayout(false);

    }


  }
}

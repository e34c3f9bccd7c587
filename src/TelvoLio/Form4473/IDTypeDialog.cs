/*
 * Collects an ID number, an ID type, two Yes/No choices and a value from a lookup combo box, then
 * saves them through DBConnect.updateFreeTextValues. The caller sets FormPoint and myParent before
 * the form loads. Load then positions the form and Shown focuses the ID number box. Clicking
 * buttonX1 runs checkRequired; only when it passes are the values saved, newID set and the form
 * closed. buttonX2 is the form's CancelButton, so pressing Escape also triggers it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using TelvoLio.Core;
using App.Singletons;

namespace TelvoLio.Form4473
{
	/// <summary>
	/// Dialog form whose controls, event wiring and layout are all built in InitializeComponent.
	/// </summary>
	public class IDTypeDialog : DevComponents.DotNetBar.OfficeForm
	{
        public string newID;
        /// <summary>
        /// Screen anchor read only in IDTypeDialog_Load: X is used unchanged and Y gets the offset
        /// chosen there.
        /// </summary>
        public Point FormPoint;
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.ButtonX buttonX2;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private TelvoLio.Controls.TextBoxBase ID_TNO;
        private TelvoLio.Controls.TextBoxBase ID_TYPE;
        private DevComponents.DotNetBar.Controls.ComboBoxEx ID_STATE;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Validator.Highlighter highlighter1;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx COUNTRY;
        private DevComponents.DotNetBar.LabelX labelX4;
        private TelvoLio.Controls.ComboBoxBase comboBoxBase1;
        private DevComponents.DotNetBar.LabelX labelX5;
        /// <summary>
        /// Created when each dialog instance is constructed, and used only by buttonX1_Click to
        /// write the entered values.
        /// </summary>
        DBConnect dbConnect = new DBConnect("sRSdB");
        /// <summary>
        /// Compared by exact, case-sensitive text in Load; if left at its empty default, the dialog
        /// takes the 150-pixel offset.
        /// </summary>
        public string myParent = string.Empty;

    public IDTypeDialog()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
            // Runs after InitializeComponent, so it overrides the DoubleBuffered value set there.
            this.DoubleBuffered = true;

        }

        /// <summary>
        /// Gathers every missing field first, so one message box lists them all, one per line. On
        /// false, the caller saves nothing and the dialog stays open.
        /// </summary>
        private bool checkRequired()
        {
            List<string> errorMessages = new List<string>();
            // Each check compares against "" exactly, so a field holding only spaces passes
            // validation.
            if( ID_TNO.Text == "" )
            {
                errorMessages.Add("Please enter an ID #");
            }
            if (ID_TYPE.Text == "")
            {
                errorMessages.Add("Please enter type");
            }
            if (ID_STATE.Text == "")
            {
                errorMessages.Add("Please enter a state");
            }
            if ( COUNTRY.Text == "")
            {
                errorMessages.Add("Please enter country");
            }
            if (errorMessages.Count > 0)
            {
                string msg = "";
                // If only the ID number and type are empty, msg becomes "Please enter an ID
                // #\nPlease enter type\n", including the trailing newline.
                for (int i = 0; i < errorMessages.Count; i += 1)
                    msg += errorMessages[i] + "\n";

                DialogResult result = MessageBox.Show(msg);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The save happens in this handler rather than through a DialogResult; buttonX1 has none
        /// assigned.
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            if (checkRequired())
            {
                // Only the exact text "Yes" maps to "Y"; any other entry, including a typed value,
                // is stored as "N". When the code box is empty, a stored default is passed instead
                // of SelectedValue.
                dbConnect.updateFreeTextValues( ID_TNO.Text, ID_TYPE.Text, ID_STATE.Text.Equals("Yes") ? "Y" : "N", COUNTRY.Text.Equals("Yes") ? "Y" : "N",
                    string.IsNullOrEmpty(comboBoxBase1.Text) ? EmbeddedDataReader.ReadInt32(3268) : Convert.ToInt32(comboBoxBase1.SelectedValue));
                // Set only after a successful save, so callers reading newID after close get null
                // when the dialog was cancelled.
                newID = ID_TNO.Text;
                this.Close();
            }
        }

        private void IDTypeDialog_Shown(object sender, EventArgs e)
        {
            // Focus is set on Shown rather than Load because a control cannot take focus before
            // the form is visible.
            ID_TNO.Focus();
        }

        private void IDTypeDialog_Load(object sender, EventArgs e)
        {
            // FormPoint and myParent must be set before the dialog loads. "FindLicense" places it
            // 400 pixels below FormPoint and any other caller 150.
            if (myParent == "FindLicense")
            {
               this.Location = new Point(FormPoint.X, FormPoint.Y + 400);
            }
            else
            {
                this.Location = new Point(FormPoint.X, FormPoint.Y + 150);
            }
        }

        /// <summary>
        /// Frees the components container only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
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

        /// <summary>
        /// Twelve controls are added to panelEx1, and the panel is then added to the form.
        /// SuspendLayout and ResumeLayout bracket these steps so layout runs once at the end. The
        /// Click, Load and Shown handlers are wired here, so any handler renamed elsewhere must
        /// also be renamed here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IDTypeDialog));
            this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.ID_STATE = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.highlighter1 = new DevComponents.DotNetBar.Validator.Highlighter();
            this.COUNTRY = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.ID_TNO = new TelvoLio.Controls.TextBoxBase();
            this.ID_TYPE = new TelvoLio.Controls.TextBoxBase();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.comboBoxBase1 = new TelvoLio.Controls.ComboBoxBase();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonX2
            // 
            this.buttonX2.AccessibleRole = (System.Windows.Forms.AccessibleRole)EmbeddedDataReader.ReadInt32(3280);
            this.buttonX2.ColorTable = (DevComponents.DotNetBar.eButtonColor)EmbeddedDataReader.ReadInt32(3284);
            this.buttonX2.DialogResult = (System.Windows.Forms.DialogResult)EmbeddedDataReader.ReadInt32(3288);
            this.buttonX2.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(3292), EmbeddedDataReader.ReadInt32(3296));
            this.buttonX2.Name = EmbeddedStringReader.ReadString(14722);
            this.buttonX2.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(3300), EmbeddedDataReader.ReadInt32(3304));
            this.buttonX2.Style = (DevComponents.DotNetBar.eDotNetBarStyle)EmbeddedDataReader.ReadInt32(3308);
            this.buttonX2.TabIndex = EmbeddedDataReader.ReadInt32(3312);
            this.buttonX2.Text = EmbeddedStringReader.ReadString(14739);
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = (System.Windows.Forms.AccessibleRole)EmbeddedDataReader.ReadInt32(3316);
            this.buttonX1.ColorTable = (DevComponents.DotNetBar.eButtonColor)EmbeddedDataReader.ReadInt32(3320);
            this.buttonX1.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(3324), EmbeddedDataReader.ReadInt32(3328));
            this.buttonX1.Name = EmbeddedStringReader.ReadString(14754);
            this.buttonX1.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(3332), EmbeddedDataReader.ReadInt32(3336));
            this.buttonX1.Style = (DevComponents.DotNetBar.eDotNetBarStyle)EmbeddedDataReader.ReadInt32(3340);
            this.buttonX1.TabIndex = EmbeddedDataReader.ReadInt32(3344);
            this.buttonX1.Text = EmbeddedStringReader.ReadString(14771);
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // ID_STATE
            // 
            this.ID_STATE.AutoCompleteMode = (System.Windows.Forms.AutoCompleteMode)EmbeddedDataReader.ReadInt32(3348);
            this.ID_STATE.AutoCompleteSource = (System.Windows.Forms.AutoCompleteSource)EmbeddedDataReader.ReadInt32(3352);
            this.ID_STATE.DrawMode = (System.Windows.Forms.DrawMode)EmbeddedDataReader.ReadInt32(3356);
            this.ID_STATE.FlatStyle = (System.Windows.Forms.FlatStyle)EmbeddedDataReader.ReadInt32(3360);
            this.ID_STATE.FormattingEnabled = EmbeddedDataReader.ReadInt32(3364) != 0;
            this.highlighter1.SetHighlightOnFocus(this.ID_STATE, EmbeddedDataReader.ReadInt32(3368) != 0);
            this.ID_STATE.ItemHeight = EmbeddedDataReader.ReadInt32(3372);
            this.ID_STATE.Items.AddRange(new object[] {
            "Yes",
            EmbeddedStringReader.ReadString(7473)});
            this.ID_STATE.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(3388), EmbeddedDataReader.ReadInt32(3392));
            this.ID_STATE.Name = EmbeddedStringReader.ReadString(17526);
            this.ID_STATE.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(3396), EmbeddedDataReader.ReadInt32(3400));
            this.superTooltip1.SetSuperTooltip(this.ID_STATE, new DevComponents.DotNetBar.SuperTooltipInfo(EmbeddedStringReader.ReadString(17567), EmbeddedStringReader.ReadString(17594), resources.GetString(EmbeddedStringReader.ReadString(17613)), null, null, (DevComponents.DotNetBar.eTooltipColor)EmbeddedDataReader.ReadInt32(3404), EmbeddedDataReader.ReadInt32(3408) != 0, EmbeddedDataReader.ReadInt32(3412) != 0, new System.Drawing.Size(EmbeddedDataReader.ReadInt32(3416), EmbeddedDataReader.ReadInt32(3420))));
            this.ID_STATE.TabIndex = EmbeddedDataReader.ReadInt32(3424);
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)EmbeddedDataReader.ReadInt32(3428);
            this.labelX1.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(3432), EmbeddedDataReader.ReadInt32(3436));
            this.labelX1.Name = EmbeddedStringReader.ReadString(14778);
            this.labelX1.RightToLeft = (System.Windows.Forms.RightToLeft)EmbeddedDataReader.ReadInt32(3440);
            this.labelX1.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(3444), EmbeddedDataReader.ReadInt32(3448));
            this.labelX1.TabIndex = EmbeddedDataReader.ReadInt32(3452);
            this.labelX1.Text = EmbeddedStringReader.ReadString(17680);
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)EmbeddedDataReader.ReadInt32(3456);
            this.labelX2.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(3460), EmbeddedDataReader.ReadInt32(3464));
            this.labelX2.Name = EmbeddedStringReader.ReadString(5678);
            this.labelX2.RightToLeft = (System.Windows.Forms.RightToLeft)EmbeddedDataReader.ReadInt32(3468);
            this.labelX2.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(3472), EmbeddedDataReader.ReadInt32(3476));
            this.labelX2.TabIndex = EmbeddedDataReader.ReadInt32(3480);
            this.labelX2.Text = EmbeddedStringReader.ReadString(17701);
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)EmbeddedDataReader.ReadInt32(3484);
            this.labelX3.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(3488), EmbeddedDataReader.ReadInt32(3492));
            this.labelX3.Name = EmbeddedStringReader.ReadString(14853);
            this.labelX3.RightToLeft = (System.Windows.Forms.RightToLeft)EmbeddedDataReader.ReadInt32(3496);
            this.labelX3.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(3500), EmbeddedDataReader.ReadInt32(3504));
            this.labelX3.TabIndex = EmbeddedDataReader.ReadInt32(3508);
            this.labelX3.Text = EmbeddedStringReader.ReadString(17730);
            // 
            // highlighter1
            // 
            this.highlighter1.ContainerControl = this;
            this.highlighter1.FocusHighlightColor = (DevComponents.DotNetBar.Validator.eHighlightColor)EmbeddedDataReader.ReadInt32(3512);
            this.highlighter1.LicenseKey = EmbeddedStringReader.ReadString(6271);
            // 
            // COUNTRY
            // 
            this.COUNTRY.AutoCompleteMode = (System.Windows.Forms.AutoCompleteMode)EmbeddedDataReader.ReadInt32(3516);
            this.COUNTRY.AutoCompleteSource = (System.Windows.Forms.AutoCompleteSource)EmbeddedDataReader.ReadInt32(3520);
            this.COUNTRY.DrawMode = (System.Windows.Forms.DrawMode)EmbeddedDataReader.ReadInt32(3524);
            this.COUNTRY.FlatStyle = (System.Windows.Forms.FlatStyle)EmbeddedDataReader.ReadInt32(3528);
            this.COUNTRY.FormattingEnabled = EmbeddedDataReader.ReadInt32(3532) != 0;
            this.highlighter1.SetHighlightOnFocus(this.COUNTRY, EmbeddedDataReader.ReadInt32(3536) != 0);
            this.COUNTRY.ItemHeight = EmbeddedDataReader.ReadInt32(3540);
            this.COUNTRY.Items.AddRange(new object[] {
            "Yes",
            EmbeddedStringReader.ReadString(7473)});
            this.COUNTRY.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(3556), EmbeddedDataReader.ReadInt32(3560));
            this.COUNTRY.Name = EmbeddedStringReader.ReadString(17757);
            this.COUNTRY.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(3564), EmbeddedDataReader.ReadInt32(3568));
            this.superTooltip1.SetSuperTooltip(this.COUNTRY, new DevComponents.DotNetBar.SuperTooltipInfo(EmbeddedStringReader.ReadString(17567), EmbeddedStringReader.ReadString(17594), resources.GetString(EmbeddedStringReader.ReadString(17800)), null, null, (DevComponents.DotNetBar.eTooltipColor)EmbeddedDataReader.ReadInt32(3572), EmbeddedDataReader.ReadInt32(3576) != 0, EmbeddedDataReader.ReadInt32(3580) != 0, new System.Drawing.Size(EmbeddedDataReader.ReadInt32(3584), EmbeddedDataReader.ReadInt32(3588))));
            this.COUNTRY.TabIndex = EmbeddedDataReader.ReadInt32(3592);
            // 
            // superTooltip1
            // 
            this.superTooltip1.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, (DevComponents.DotNetBar.eTooltipColor)EmbeddedDataReader.ReadInt32(3596));
            this.superTooltip1.LicenseKey = EmbeddedStringReader.ReadString(6271);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = (DevComponents.DotNetBar.eDotNetBarStyle)EmbeddedDataReader.ReadInt32(3600);
            this.panelEx1.Controls.Add(this.comboBoxBase1);
            this.panelEx1.Controls.Add(this.labelX5);
            this.panelEx1.Controls.Add(this.COUNTRY);
            this.panelEx1.Controls.Add(this.labelX4);
            this.panelEx1.Controls.Add(this.ID_STATE);
            this.panelEx1.Controls.Add(this.labelX3);
            this.panelEx1.Controls.Add(this.buttonX2);
            this.panelEx1.Controls.Add(this.labelX2);
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.Controls.Add(this.ID_TNO);
            this.panelEx1.Controls.Add(this.ID_TYPE);
            this.panelEx1.Controls.Add(this.buttonX1);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = (System.Windows.Forms.DockStyle)EmbeddedDataReader.ReadInt32(3604);
            this.panelEx1.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(3608), EmbeddedDataReader.ReadInt32(3612));
            this.panelEx1.Name = EmbeddedStringReader.ReadString(16878);
            this.panelEx1.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(3616), EmbeddedDataReader.ReadInt32(3620));
            this.panelEx1.Style.Alignment = (System.Drawing.StringAlignment)EmbeddedDataReader.ReadInt32(3624);
            this.panelEx1.Style.BackColor1.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)EmbeddedDataReader.ReadInt32(3628);
            this.panelEx1.Style.BackColor2.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)EmbeddedDataReader.ReadInt32(3632);
            this.panelEx1.Style.Border = (DevComponents.DotNetBar.eBorderType)EmbeddedDataReader.ReadInt32(3636);
            this.panelEx1.Style.BorderColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)EmbeddedDataReader.ReadInt32(3640);
            this.panelEx1.Style.ForeColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)EmbeddedDataReader.ReadInt32(3644);
            this.panelEx1.Style.GradientAngle = EmbeddedDataReader.ReadInt32(3648);
            this.panelEx1.TabIndex = EmbeddedDataReader.ReadInt32(3652);
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)EmbeddedDataReader.ReadInt32(3656);
            this.labelX4.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(3660), EmbeddedDataReader.ReadInt32(3664));
            this.labelX4.Name = EmbeddedStringReader.ReadString(14891);
            this.labelX4.RightToLeft = (System.Windows.Forms.RightToLeft)EmbeddedDataReader.ReadInt32(3668);
            this.labelX4.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(3672), EmbeddedDataReader.ReadInt32(3676));
            this.labelX4.TabIndex = EmbeddedDataReader.ReadInt32(3680);
            this.labelX4.Text = EmbeddedStringReader.ReadString(17869);
            // 
            // ID_TNO
            // 
            this.ID_TNO.Border.Class = EmbeddedStringReader.ReadString(14931);
            this.ID_TNO.Border.CornerType = (DevComponents.DotNetBar.eCornerType)EmbeddedDataReader.ReadInt32(3684);
            this.ID_TNO.PreventEnterBeep = EmbeddedDataReader.ReadInt32(3688) != 0;
            this.highlighter1.SetHighlightOnFocus(this.ID_TNO, EmbeddedDataReader.ReadInt32(3692) != 0);
            this.ID_TNO.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(3696), EmbeddedDataReader.ReadInt32(3700));
            this.ID_TNO.MaxLength = EmbeddedDataReader.ReadInt32(3704);
            this.ID_TNO.Name = EmbeddedStringReader.ReadString(17898);
            this.ID_TNO.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(3708), EmbeddedDataReader.ReadInt32(3712));
            this.superTooltip1.SetSuperTooltip(this.ID_TNO, new DevComponents.DotNetBar.SuperTooltipInfo(EmbeddedStringReader.ReadString(17927), EmbeddedStringReader.ReadString(17594), EmbeddedStringReader.ReadString(17942), null, null, (DevComponents.DotNetBar.eTooltipColor)EmbeddedDataReader.ReadInt32(3716), EmbeddedDataReader.ReadInt32(3720) != 0, EmbeddedDataReader.ReadInt32(3724) != 0, new System.Drawing.Size(EmbeddedDataReader.ReadInt32(3728), EmbeddedDataReader.ReadInt32(3732))));
            this.ID_TNO.TabIndex = EmbeddedDataReader.ReadInt32(3736);
            // 
            // ID_TYPE
            // 
            this.ID_TYPE.Border.Class = EmbeddedStringReader.ReadString(14931);
            this.ID_TYPE.Border.CornerType = (DevComponents.DotNetBar.eCornerType)EmbeddedDataReader.ReadInt32(3740);
            this.ID_TYPE.PreventEnterBeep = EmbeddedDataReader.ReadInt32(3744) != 0;
            this.highlighter1.SetHighlightOnFocus(this.ID_TYPE, EmbeddedDataReader.ReadInt32(3748) != 0);
            this.ID_TYPE.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(3752), EmbeddedDataReader.ReadInt32(3756));
            this.ID_TYPE.MaxLength = EmbeddedDataReader.ReadInt32(3760);
            this.ID_TYPE.Name = EmbeddedStringReader.ReadString(18292);
            this.ID_TYPE.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(3764), EmbeddedDataReader.ReadInt32(3768));
            this.superTooltip1.SetSuperTooltip(this.ID_TYPE, new DevComponents.DotNetBar.SuperTooltipInfo(EmbeddedStringReader.ReadString(17701), EmbeddedStringReader.ReadString(17594), EmbeddedStringReader.ReadString(18335), null, null, (DevComponents.DotNetBar.eTooltipColor)EmbeddedDataReader.ReadInt32(3772), EmbeddedDataReader.ReadInt32(3776) != 0, EmbeddedDataReader.ReadInt32(3780) != 0, new System.Drawing.Size(EmbeddedDataReader.ReadInt32(3784), EmbeddedDataReader.ReadInt32(3788))));
            this.ID_TYPE.TabIndex = EmbeddedDataReader.ReadInt32(3792);
            // 
            // labelX5
            // 
            this.labelX5.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)EmbeddedDataReader.ReadInt32(3796);
            this.labelX5.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(3800), EmbeddedDataReader.ReadInt32(3804));
            this.labelX5.Name = EmbeddedStringReader.ReadString(16718);
            this.labelX5.RightToLeft = (System.Windows.Forms.RightToLeft)EmbeddedDataReader.ReadInt32(3808);
            this.labelX5.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(3812), EmbeddedDataReader.ReadInt32(3816));
            this.labelX5.TabIndex = EmbeddedDataReader.ReadInt32(3820);
            this.labelX5.Text = EmbeddedStringReader.ReadString(18653);
            // 
            // comboBoxBase1
            // 
            this.comboBoxBase1.AddEmptyItem = EmbeddedDataReader.ReadInt32(3824) != 0;
            this.comboBoxBase1.AutoCompleteMode = (System.Windows.Forms.AutoCompleteMode)EmbeddedDataReader.ReadInt32(3828);
            this.comboBoxBase1.AutoCompleteSource = (System.Windows.Forms.AutoCompleteSource)EmbeddedDataReader.ReadInt32(3832);
            this.comboBoxBase1.ComboType = (TelvoLio.Controls.ComboTypeEnum)EmbeddedDataReader.ReadInt32(3836);
            this.comboBoxBase1.DisplayMember = EmbeddedStringReader.ReadString(16895);
            this.comboBoxBase1.DrawMode = (System.Windows.Forms.DrawMode)EmbeddedDataReader.ReadInt32(3840);
            this.comboBoxBase1.DropDownColumns = "";
            this.comboBoxBase1.FormattingEnabled = EmbeddedDataReader.ReadInt32(3844) != 0;
            this.comboBoxBase1.ItemHeight = EmbeddedDataReader.ReadInt32(3848);
            this.comboBoxBase1.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(3852), EmbeddedDataReader.ReadInt32(3856));
            this.comboBoxBase1.LoadOnCreate = EmbeddedDataReader.ReadInt32(3860) != 0;
            this.comboBoxBase1.Name = EmbeddedStringReader.ReadString(18678);
            this.comboBoxBase1.Query = "";
            this.comboBoxBase1.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(3864), EmbeddedDataReader.ReadInt32(3868));
            this.comboBoxBase1.Style = (DevComponents.DotNetBar.eDotNetBarStyle)EmbeddedDataReader.ReadInt32(3872);
            this.comboBoxBase1.TabIndex = EmbeddedDataReader.ReadInt32(3876);
            // 
            // IDTypeDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(EmbeddedDataReader.ReadSingle(3880), EmbeddedDataReader.ReadSingle(3884));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)EmbeddedDataReader.ReadInt32(3888);
            this.CancelButton = this.buttonX2;
            this.ClientSize = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(3892), EmbeddedDataReader.ReadInt32(3896));
            this.ControlBox = EmbeddedDataReader.ReadInt32(3900) != 0;
            this.Controls.Add(this.panelEx1);
            this.DoubleBuffered = EmbeddedDataReader.ReadInt32(3904) != 0;
            this.FormBorderStyle = (System.Windows.Forms.FormBorderStyle)EmbeddedDataReader.ReadInt32(3908);
            this.Icon = (System.Drawing.Icon)resources.GetObject(EmbeddedStringReader.ReadString(16985));
            this.MaximizeBox = EmbeddedDataReader.ReadInt32(3912) != 0;
            this.MinimizeBox = EmbeddedDataReader.ReadInt32(3916) != 0;
            this.Name = EmbeddedStringReader.ReadString(18703);
            this.ShowInTaskbar = EmbeddedDataReader.ReadInt32(3920) != 0;
            this.StartPosition = (System.Windows.Forms.FormStartPosition)EmbeddedDataReader.ReadInt32(3924);
            this.Text = EmbeddedStringReader.ReadString(18728);
            this.Load += new System.EventHandler(this.IDTypeDialog_Load);
            this.Shown += new System.EventHandler(this.IDTypeDialog_Shown);
            this.panelEx1.ResumeLayout(EmbeddedDataReader.ReadInt32(3928) != 0);
            this.ResumeLayout(EmbeddedDataReader.ReadInt32(3932) != 0);
        }
    }
}

/*
 * Collects a vendor's EIN and a business-structure code ("S", "C" or "L") and sends both, with the
 * vendor ID, to Members.Instance.isEINValid, closing only when that returns true. The three option
 * handlers and the EIN text-mark click each update the shared structure field, then call checkSave
 * to decide whether Save is enabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Core;
using TelvoLio.Controls;

namespace TelvoLio.NFA
{
    /// <summary>
    /// The control box is hidden, so a successful save is the only way shown here to close the
    /// dialog.
    /// </summary>
    public class ExtraVendorInfoDialog : DevComponents.DotNetBar.OfficeForm
    {
        #region Universal

        /// <summary>
        /// Set once by the constructor and passed unchanged to the EIN check.
        /// </summary>
        private int vendorID = 0;
        private IContainer components = null;
        private PanelEx panelMain;
        public TelvoLio.Controls.TextBoxBase textBoxEIN;
        private LabelX labelEIN;
        private ButtonX buttonSave;
        private CheckBoxX checkBoxLLC;
        private CheckBoxX checkBoxCorp;
        private CheckBoxX checkBoxSoleProp;

        /// <summary>
        /// Public so a caller can read the chosen code; it stays empty until an option is first
        /// checked.
        /// </summary>
        public string structure = string.Empty;

        /// <summary>
        /// A connection created per dialog and handed to the EIN check on each Save.
        /// </summary>
        DBConnect db = new DBConnect();

        public ExtraVendorInfoDialog(int vendorID)
        {
            this.vendorID = vendorID;
            InitializeComponent();
        }

        #endregion

        private void ExtraVendorInfoDialog_Load(object sender, EventArgs e)
        {
            
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // The dialog stays open when the check is rejected, and the user can edit and press
            // Save again.
            if (Members.Instance.isEINValid(db, vendorID, textBoxEIN.GetValueString(), structure))
            {
                this.Close();
            }
        }

        private void textBoxEIN_TextMarkClick(object sender, EventArgs e)
        {
            // No text-changed handler is wired, so typing alone never enables Save; it is
            // re-evaluated only here or when an option changes.
            checkSave();
        }

        private void checkBoxStructure_CheckedChanged(object sender, EventArgs e)
        {
            // Only a newly checked Sole Proprietor box sets the code; unchecking leaves the
            // earlier value, so structure never returns to empty once any option was chosen.
            structure = checkBoxSoleProp.CheckState == CheckState.Checked ? "S" : structure;

            checkSave();
        }

        private void checkBoxCorp_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecked events are ignored; whichever box becomes checked runs its own handler and
            // writes its code.
            if (checkBoxCorp.CheckState == CheckState.Checked)
            {
                structure = "C";
            }

            checkSave();
        }

        private void checkBoxLLC_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxLLC.CheckState == CheckState.Checked)
            {
                structure = "L";
            }

            checkSave();
        }

        /// <summary>
        /// Called from every change handler; Save starts disabled, so this is the only path that
        /// enables it.
        /// </summary>
        private void checkSave()
        {
            // The EIN box allows 10 characters, so the nine-character rule assumes GetValueString
            // returns the value without its separator; Save stays disabled for any other length.
            buttonSave.Enabled = (textBoxEIN.GetValueString().Length == 9 && !string.IsNullOrEmpty(structure)) ? true : false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The CheckValueChecked codes set here match the handlers' codes, but the handlers assign
        /// structure directly and never read CheckValue.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtraVendorInfoDialog));
            this.panelMain = new DevComponents.DotNetBar.PanelEx();
            this.buttonSave = new DevComponents.DotNetBar.ButtonX();
            this.textBoxEIN = new TelvoLio.Controls.TextBoxBase();
            this.labelEIN = new DevComponents.DotNetBar.LabelX();
            this.checkBoxLLC = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxCorp = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxSoleProp = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelMain.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelMain.Controls.Add(this.buttonSave);
            this.panelMain.Controls.Add(this.textBoxEIN);
            this.panelMain.Controls.Add(this.labelEIN);
            this.panelMain.Controls.Add(this.checkBoxLLC);
            this.panelMain.Controls.Add(this.checkBoxCorp);
            this.panelMain.Controls.Add(this.checkBoxSoleProp);
            this.panelMain.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(334, 161);
            this.panelMain.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelMain.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelMain.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelMain.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelMain.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelMain.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelMain.Style.GradientAngle = 90;
            this.panelMain.TabIndex = 0;
            // 
            // buttonSave
            // 
            this.buttonSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonSave.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonSave.Enabled = false;
            this.buttonSave.Location = new System.Drawing.Point(127, 124);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(80, 25);
            this.buttonSave.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonSave.TabIndex = 4;
            this.buttonSave.Text = "Save";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // textBoxEIN
            // 
            this.textBoxEIN.Border.Class = "TextBoxBorder";
            this.textBoxEIN.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxEIN.ControlType = TelvoLio.Controls.ControlTypeEnum.EIN;
            this.textBoxEIN.FocusHighlightEnabled = true;
            this.textBoxEIN.Location = new System.Drawing.Point(104, 14);
            this.textBoxEIN.MaxLength = 10;
            this.textBoxEIN.Name = "textBoxEIN";
            this.textBoxEIN.PreventEnterBeep = true;
            this.textBoxEIN.Size = new System.Drawing.Size(216, 22);
            this.textBoxEIN.TabIndex = 0;
            this.textBoxEIN.TextMark = "Enter EIN";
            this.textBoxEIN.TextMarkType = TelvoLio.Controls.MarkTextEnum.Check;
            this.textBoxEIN.TextMarkClick += new System.EventHandler(this.textBoxEIN_TextMarkClick);
            // 
            // labelEIN
            // 
            this.labelEIN.AutoSize = true;
            this.labelEIN.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelEIN.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelEIN.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.labelEIN.Location = new System.Drawing.Point(12, 15);
            this.labelEIN.Name = "labelEIN";
            this.labelEIN.Size = new System.Drawing.Size(86, 19);
            this.labelEIN.TabIndex = 5;
            this.labelEIN.Text = "Vendor EIN:";
            this.labelEIN.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // checkBoxLLC
            // 
            this.checkBoxLLC.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxLLC.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxLLC.CheckBoxImageChecked = ((System.Drawing.Image)(resources.GetObject("checkBoxLLC.CheckBoxImageChecked")));
            this.checkBoxLLC.CheckBoxImageUnChecked = ((System.Drawing.Image)(resources.GetObject("checkBoxLLC.CheckBoxImageUnChecked")));
            this.checkBoxLLC.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxLLC.CheckSignSize = new System.Drawing.Size(16, 16);
            this.checkBoxLLC.CheckValue = "";
            this.checkBoxLLC.CheckValueChecked = "L";
            this.checkBoxLLC.CheckValueIndeterminate = "N";
            this.checkBoxLLC.CheckValueUnchecked = "";
            this.checkBoxLLC.Location = new System.Drawing.Point(229, 56);
            this.checkBoxLLC.Name = "checkBoxLLC";
            this.checkBoxLLC.Size = new System.Drawing.Size(91, 22);
            this.checkBoxLLC.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxLLC.TabIndex = 3;
            this.checkBoxLLC.Text = "LLC";
            this.checkBoxLLC.TextColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.checkBoxLLC.CheckedChanged += new System.EventHandler(this.checkBoxLLC_CheckedChanged);
            // 
            // checkBoxCorp
            // 
            this.checkBoxCorp.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxCorp.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxCorp.CheckBoxImageChecked = ((System.Drawing.Image)(resources.GetObject("checkBoxCorp.CheckBoxImageChecked")));
            this.checkBoxCorp.CheckBoxImageUnChecked = ((System.Drawing.Image)(resources.GetObject("checkBoxCorp.CheckBoxImageUnChecked")));
            this.checkBoxCorp.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxCorp.CheckSignSize = new System.Drawing.Size(16, 16);
            this.checkBoxCorp.CheckValue = "";
            this.checkBoxCorp.CheckValueChecked = "C";
            this.checkBoxCorp.CheckValueIndeterminate = "N";
            this.checkBoxCorp.CheckValueUnchecked = "";
            this.checkBoxCorp.Location = new System.Drawing.Point(120, 56);
            this.checkBoxCorp.Name = "checkBoxCorp";
            this.checkBoxCorp.Size = new System.Drawing.Size(103, 22);
            this.checkBoxCorp.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxCorp.TabIndex = 2;
            this.checkBoxCorp.Text = "Corporation";
            this.checkBoxCorp.TextColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.checkBoxCorp.CheckedChanged += new System.EventHandler(this.checkBoxCorp_CheckedChanged);
            // 
            // checkBoxSoleProp
            // 
            this.checkBoxSoleProp.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxSoleProp.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxSoleProp.CheckBoxImageChecked = ((System.Drawing.Image)(resources.GetObject("checkBoxSoleProp.CheckBoxImageChecked")));
            this.checkBoxSoleProp.CheckBoxImageUnChecked = ((System.Drawing.Image)(resources.GetObject("checkBoxSoleProp.CheckBoxImageUnChecked")));
            this.checkBoxSoleProp.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxSoleProp.CheckSignSize = new System.Drawing.Size(16, 16);
            this.checkBoxSoleProp.CheckValue = "";
            this.checkBoxSoleProp.CheckValueChecked = "S";
            this.checkBoxSoleProp.CheckValueIndeterminate = "N";
            this.checkBoxSoleProp.CheckValueUnchecked = "";
            this.checkBoxSoleProp.Location = new System.Drawing.Point(12, 56);
            this.checkBoxSoleProp.Name = "checkBoxSoleProp";
            this.checkBoxSoleProp.Size = new System.Drawing.Size(102, 22);
            this.checkBoxSoleProp.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxSoleProp.TabIndex = 1;
            this.checkBoxSoleProp.Text = "Sole Proprietor";
            this.checkBoxSoleProp.TextColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.checkBoxSoleProp.CheckedChanged += new System.EventHandler(this.checkBoxStructure_CheckedChanged);
            // 
            // ExtraVendorInfoDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 161);
            this.ControlBox = false;
            this.Controls.Add(this.panelMain);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ExtraVendorInfoDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.ExtraVendorInfoDialog_Load);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

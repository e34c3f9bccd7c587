using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.ATF
{
    /// <summary>
    /// Asks for a vendor's FFL number when the one on file is missing or badly formed. The caller sets
    /// existingFFL (shown for correction) and tradename (whose number it is), shows the dialog, then reads
    /// textBoxXFFLNumber.Text unless cancelFFL is set. Written from its callers (TextBoxFFLValidator,
    /// ManProcessEdit, FFLDispose, VendorReportForm).
    /// </summary>
    public class FFLNumberDialog : OfficeForm
    {
        public string existingFFL = string.Empty;
        public string tradename = string.Empty;

        /// <summary>True unless the dialog was closed with OK; the caller then keeps its old number.</summary>
        public bool cancelFFL = true;

        public TextBoxX textBoxXFFLNumber;
        private LabelX labelXPrompt;
        private ButtonX buttonXOK;
        private ButtonX buttonXCancel;

        public FFLNumberDialog()
        {
            InitializeComponent();
        }

        private void FFLNumberDialog_Load(object sender, EventArgs e)
        {
            labelXPrompt.Text = string.IsNullOrEmpty(tradename)
                ? "Enter the FFL number (ex. 1-23-456-78-9A-12345):"
                : "Enter the FFL number of " + tradename + " (ex. 1-23-456-78-9A-12345):";
            textBoxXFFLNumber.Text = existingFFL;
            textBoxXFFLNumber.SelectAll();
        }

        private void buttonXOK_Click(object sender, EventArgs e)
        {
            cancelFFL = false;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonXCancel_Click(object sender, EventArgs e)
        {
            cancelFFL = true;
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            this.labelXPrompt = new LabelX();
            this.textBoxXFFLNumber = new TextBoxX();
            this.buttonXOK = new ButtonX();
            this.buttonXCancel = new ButtonX();
            this.SuspendLayout();
            //
            // labelXPrompt
            //
            this.labelXPrompt.Location = new System.Drawing.Point(12, 12);
            this.labelXPrompt.Name = "labelXPrompt";
            this.labelXPrompt.Size = new System.Drawing.Size(360, 36);
            this.labelXPrompt.TabIndex = 0;
            //
            // textBoxXFFLNumber
            //
            this.textBoxXFFLNumber.Location = new System.Drawing.Point(12, 54);
            this.textBoxXFFLNumber.MaxLength = 20;
            this.textBoxXFFLNumber.Name = "textBoxXFFLNumber";
            this.textBoxXFFLNumber.Size = new System.Drawing.Size(360, 22);
            this.textBoxXFFLNumber.TabIndex = 1;
            //
            // buttonXOK
            //
            this.buttonXOK.Location = new System.Drawing.Point(216, 88);
            this.buttonXOK.Name = "buttonXOK";
            this.buttonXOK.Size = new System.Drawing.Size(75, 26);
            this.buttonXOK.TabIndex = 2;
            this.buttonXOK.Text = "OK";
            this.buttonXOK.Click += new EventHandler(this.buttonXOK_Click);
            //
            // buttonXCancel
            //
            this.buttonXCancel.Location = new System.Drawing.Point(297, 88);
            this.buttonXCancel.Name = "buttonXCancel";
            this.buttonXCancel.Size = new System.Drawing.Size(75, 26);
            this.buttonXCancel.TabIndex = 3;
            this.buttonXCancel.Text = "Cancel";
            this.buttonXCancel.Click += new EventHandler(this.buttonXCancel_Click);
            //
            // FFLNumberDialog
            //
            this.AcceptButton = this.buttonXOK;
            this.CancelButton = this.buttonXCancel;
            this.ClientSize = new System.Drawing.Size(384, 126);
            this.Controls.Add(this.labelXPrompt);
            this.Controls.Add(this.textBoxXFFLNumber);
            this.Controls.Add(this.buttonXOK);
            this.Controls.Add(this.buttonXCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FFLNumberDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FFL Number";
            this.Load += new EventHandler(this.FFLNumberDialog_Load);
            this.ResumeLayout(false);
        }
    }
}

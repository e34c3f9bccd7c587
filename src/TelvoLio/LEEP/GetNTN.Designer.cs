namespace TelvoLio.LEEP
{
    partial class GetNTN
    {
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.LabelX labelNTN;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxNTN;
        private DevComponents.DotNetBar.ButtonX buttonOK;
        private DevComponents.DotNetBar.ButtonX buttonCancel;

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
            this.labelNTN = new DevComponents.DotNetBar.LabelX();
            this.textBoxNTN = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            this.labelNTN.Location = new System.Drawing.Point(12, 12);
            this.labelNTN.Name = "labelNTN";
            this.labelNTN.Size = new System.Drawing.Size(200, 20);
            this.labelNTN.Text = "NICS Transaction Number (NTN)";
            this.textBoxNTN.Location = new System.Drawing.Point(12, 36);
            this.textBoxNTN.Name = "textBoxNTN";
            this.textBoxNTN.Size = new System.Drawing.Size(200, 22);
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(56, 70);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(137, 70);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.Text = "Cancel";
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(224, 105);
            this.Controls.Add(this.labelNTN);
            this.Controls.Add(this.textBoxNTN);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GetNTN";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "NTN";
            this.ResumeLayout(false);
        }
    }
}

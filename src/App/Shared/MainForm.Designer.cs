using System;
using System.Windows.Forms;

namespace App.Shared
{
    internal sealed partial class MainForm : Form
    {
        System.Threading.Thread m_SaveThread;
        public ExportSettings Settings;
        StatusCallback m_Event;
        StatusCallback m_eRaiser;
        System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblFormName;
        private System.Windows.Forms.Label lblTot;
        private System.Windows.Forms.Label lblErrorHD;
        private System.Windows.Forms.Panel pnlSaveAFN;
        private System.Windows.Forms.Label lblErrors;
        private System.Windows.Forms.Panel pnlWorking;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblfolder;
        private System.Windows.Forms.TextBox txtFolder;

        public MainForm()
        {
            
            InitializeComponent();
        }


        protected void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            btnSave = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            btnBrowse = new System.Windows.Forms.Button();
            panelBottom = new System.Windows.Forms.Panel();
			txtFolder = new System.Windows.Forms.TextBox();
            lblfolder = new System.Windows.Forms.Label();
            pnlTop = new System.Windows.Forms.Panel();
            lblFormName = new System.Windows.Forms.Label();
            lblTot = new System.Windows.Forms.Label();
            lblErrorHD = new System.Windows.Forms.Label();
            pnlSaveAFN = new System.Windows.Forms.Panel();
            lblErrors = new System.Windows.Forms.Label();
            pnlWorking = new System.Windows.Forms.Panel();
            lblStatus = new System.Windows.Forms.Label();
            panelBottom.SuspendLayout();
            pnlTop.SuspendLayout();
            pnlSaveAFN.SuspendLayout();
            pnlWorking.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnSave.Location = new System.Drawing.Point(6, 20);
            btnSave.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(62, 22);
            btnSave.TabIndex = 1;
            btnSave.Text = "button1";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += new System.EventHandler(btnSave_Click);
            // 
            // btnCancel
            // 
            btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnCancel.DialogResult = (System.Windows.Forms.DialogResult)FeatureFlags.GetInt(924);
            btnCancel.Location = new System.Drawing.Point(102, 20);
            btnCancel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(56, 22);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "button2";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new System.EventHandler(btnCancel_Click);
            // 
            // btnBrowse
            // 
            btnBrowse.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnBrowse.Location = new System.Drawing.Point(377, 47);
            btnBrowse.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            btnBrowse.Name = "btnBrowse";
            btnBrowse.Size = new System.Drawing.Size(49, 20);
            btnBrowse.TabIndex = 18;
            btnBrowse.Text = "Browse";
            btnBrowse.UseVisualStyleBackColor = true;
            btnBrowse.Click += new System.EventHandler(btnBrowse_Click);
            // 
            // panelBottom
            // 
            panelBottom.Controls.Add(txtFolder);
            panelBottom.Controls.Add(lblfolder);
            panelBottom.Controls.Add(btnSave);
            panelBottom.Controls.Add(btnCancel);
            panelBottom.Controls.Add(btnBrowse);
            panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            panelBottom.Location = new System.Drawing.Point(0, 91);
            panelBottom.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            panelBottom.Name = "panelBottom";
            panelBottom.Size = new System.Drawing.Size(461, 53);
            panelBottom.TabIndex = 6;
            // 
            // txtFolder
            // 
            txtFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            txtFolder.Location = new System.Drawing.Point(95, 51);
            txtFolder.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            txtFolder.Name = "txtFolder";
            txtFolder.Size = new System.Drawing.Size(278, 13);
            txtFolder.TabIndex = 17;
            txtFolder.TextChanged += new System.EventHandler(txtFolder_TextChanged);
            // 
            // lblfolder
            // 
            lblfolder.Location = new System.Drawing.Point(5, 48);
            lblfolder.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblfolder.Name = "lblfolder";
            lblfolder.Size = new System.Drawing.Size(86, 16);
            lblfolder.TabIndex = 16;
            lblfolder.Text = "Folder:";
            lblfolder.TextAlign = (System.Drawing.ContentAlignment)FeatureFlags.GetInt(1128);
            // 
            // pnlTop
            // 
            pnlTop.BackColor = System.Drawing.SystemColors.Highlight;
            pnlTop.Controls.Add(lblFormName);
            pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            pnlTop.ForeColor = System.Drawing.SystemColors.HighlightText;
            pnlTop.Location = new System.Drawing.Point(0, 0);
            pnlTop.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            pnlTop.Name = "pnlTop";
            pnlTop.Size = new System.Drawing.Size(461, 49);
            pnlTop.TabIndex = 3;
            // 
            // lblFormName
            // 
            lblFormName.Font = new System.Drawing.Font("Microsoft Sans Serif", FeatureFlags.GetFloat(1172), (System.Drawing.FontStyle)FeatureFlags.GetInt(1176), (System.Drawing.GraphicsUnit)FeatureFlags.GetInt(1180), (byte)FeatureFlags.GetInt(1184));
            lblFormName.Location = new System.Drawing.Point(4, 8);
            lblFormName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblFormName.Name = "lblFormName";
            lblFormName.Size = new System.Drawing.Size(454, 32);
            lblFormName.TabIndex = 2;
            lblFormName.Text = "AFN";
            // 
            // lblTot
            // 
            lblTot.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblTot.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTot.Location = new System.Drawing.Point(2, 7);
            lblTot.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblTot.Name = "lblTot";
            lblTot.Size = new System.Drawing.Size(454, 28);
            lblTot.TabIndex = 0;
            lblTot.Text = "You have selected 0% of the valid codes! ";
            // 
            // lblErrorHD
            // 
            lblErrorHD.Anchor = (System.Windows.Forms.AnchorStyles)FeatureFlags.GetInt(1280);
            lblErrorHD.Location = new System.Drawing.Point(4, 10);
            lblErrorHD.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblErrorHD.Name = "lblErrorHD";
            lblErrorHD.Size = new System.Drawing.Size(63, 13);
            lblErrorHD.TabIndex = 1;
            lblErrorHD.Text = "Errors Found";
            // 
            // pnlSaveAFN
            // 
            pnlSaveAFN.Controls.Add(lblErrors);
            pnlSaveAFN.Controls.Add(lblErrorHD);
            pnlSaveAFN.Controls.Add(lblTot);
            pnlSaveAFN.Location = new System.Drawing.Point(0, 0);
            pnlSaveAFN.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            pnlSaveAFN.Name = "pnlSaveAFN";
            pnlSaveAFN.Size = new System.Drawing.Size(461, 27);
            pnlSaveAFN.TabIndex = 7;
            // 
            // lblErrors
            // 
            lblErrors.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblErrors.Font = new System.Drawing.Font("Microsoft Sans Serif", FeatureFlags.GetFloat(1360), (System.Drawing.FontStyle)FeatureFlags.GetInt(1364), (System.Drawing.GraphicsUnit)FeatureFlags.GetInt(1368), (byte)FeatureFlags.GetInt(1372));
            lblErrors.ForeColor = System.Drawing.Color.Red;
            lblErrors.Location = new System.Drawing.Point(4, 28);
            lblErrors.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblErrors.Name = "lblErrors";
            lblErrors.Size = new System.Drawing.Size(454, 38);
            lblErrors.TabIndex = 2;
            lblErrors.Text = StringTable.GetString(2939);
            // 
            // pnlWorking
            // 
            pnlWorking.Controls.Add(lblStatus);
            pnlWorking.Location = new System.Drawing.Point(0, 319);
            pnlWorking.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            pnlWorking.Name = "pnlWorking";
            pnlWorking.Size = new System.Drawing.Size(461, 71);
            pnlWorking.TabIndex = 8;
            // 
            // lblStatus
            // 
            lblStatus.Anchor = (System.Windows.Forms.AnchorStyles)FeatureFlags.GetInt(1448);
            lblStatus.AutoSize = (int)FeatureFlags.GetInt(1452) == 0? false : true;
            lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", FeatureFlags.GetFloat(1456), (System.Drawing.FontStyle)FeatureFlags.GetInt(1460), (System.Drawing.GraphicsUnit)FeatureFlags.GetInt(1464), (byte)FeatureFlags.GetInt(1468));
            lblStatus.Location = new System.Drawing.Point(FeatureFlags.GetInt(1472), FeatureFlags.GetInt(1476));
            lblStatus.Margin = new System.Windows.Forms.Padding(FeatureFlags.GetInt(1480), FeatureFlags.GetInt(1484), FeatureFlags.GetInt(1488), FeatureFlags.GetInt(1492));
            lblStatus.Name = StringTable.GetString(3005);
            lblStatus.Size = new System.Drawing.Size(FeatureFlags.GetInt(1496), FeatureFlags.GetInt(1500));
            lblStatus.TabIndex = FeatureFlags.GetInt(1504);
            lblStatus.Text = StringTable.GetString(3032);
            // 
            // frm_SaveAs1473
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            CancelButton = btnCancel;
            this.ClientSize = new System.Drawing.Size(461, 390);
            this.ControlBox = (int)FeatureFlags.GetInt(1528) == 0? false : true;
            this.Controls.Add(pnlSaveAFN);
            this.Controls.Add(pnlWorking);
            this.Controls.Add(pnlTop);
            this.Controls.Add(panelBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_SaveAs1473";
            this.ShowInTaskbar = false;
           this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frm_SaveAs1473";
            this.Load += new System.EventHandler(OnLoad);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(OnClosing);
            panelBottom.ResumeLayout(false);
            panelBottom.PerformLayout();
            pnlTop.ResumeLayout(false);
            pnlSaveAFN.ResumeLayout(false);
            pnlWorking.ResumeLayout(false);
            pnlWorking.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

namespace TelvoLio.Reports
{
    partial class ReportInventory
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource2 = new Microsoft.Reporting.WinForms.ReportDataSource();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportInventory));
            this.reportInventoryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.firearmsDataSet1 = new TelvoLio.UI.firearmsDataSet();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.reportAlternateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.storeInfoDataSet1 = new TelvoLio.UI.storeInfoDataSet();
            this.storeinfoTableAdapter1 = new TelvoLio.UI.storeInfoDataSetTableAdapters.storeinfoTableAdapter();
            this.reportInventoryTableAdapter1 = new TelvoLio.UI.firearmsDataSetTableAdapters.firearmsTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.reportInventoryBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firearmsDataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportAlternateBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.storeInfoDataSet1)).BeginInit();
            this.SuspendLayout();
            // 
            // reportInventoryBindingSource
            // 
            this.reportInventoryBindingSource.DataMember = "vInventoryOnHand";
            this.reportInventoryBindingSource.DataSource = this.firearmsDataSet1;
            // 
            // firearmsDataSet1
            // 
            this.firearmsDataSet1.DataSetName = "firearmsDataSet";
            this.firearmsDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "DataSet1";
            reportDataSource1.Value = this.reportInventoryBindingSource;
            reportDataSource2.Name = "DataSet2";
            reportDataSource2.Value = this.reportAlternateBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource2);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "TelvoLio.Reports.ReportInventory.rdlc";
            this.reportViewer1.Location = new System.Drawing.Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(1064, 763);
            this.reportViewer1.TabIndex = 0;
            this.reportViewer1.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            this.reportViewer1.ReportRefresh += new System.ComponentModel.CancelEventHandler(this.ReportInventory_BeforePrint);
            this.reportViewer1.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ReportInventory_HelpRequested);
            // 
            // reportAlternateBindingSource
            // 
            this.reportAlternateBindingSource.DataMember = "Table1";
            this.reportAlternateBindingSource.DataSource = this.storeInfoDataSet1;
            // 
            // storeInfoDataSet1
            // 
            this.storeInfoDataSet1.DataSetName = "storeInfoDataSet";
            this.storeInfoDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // storeinfoTableAdapter1
            // 
            this.storeinfoTableAdapter1.ClearBeforeFill = true;
            // 
            // reportInventoryTableAdapter1
            // 
            this.reportInventoryTableAdapter1.ClearBeforeFill = false;
            // 
            // ReportInventory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1064, 763);
            this.Controls.Add(this.reportViewer1);
            this.EnableGlass = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ReportInventory";
            this.ShowInTaskbar = true;
            this.Tag = "ReportInventory";
            this.Text = "Interactive Inventory";
            this.Shown += new System.EventHandler(this.ReportInventory_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.reportInventoryBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firearmsDataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportAlternateBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.storeInfoDataSet1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource reportInventoryBindingSource;
        private UI.firearmsDataSet firearmsDataSet1;
        private UI.firearmsDataSetTableAdapters.firearmsTableAdapter reportInventoryTableAdapter1;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private UI.storeInfoDataSet storeInfoDataSet1;
        private System.Windows.Forms.BindingSource reportAlternateBindingSource;
        private UI.storeInfoDataSetTableAdapters.storeinfoTableAdapter storeinfoTableAdapter1;
    }
}

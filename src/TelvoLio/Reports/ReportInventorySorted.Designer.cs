namespace TelvoLio.Reports
{
    partial class ReportInventorySorted
    {

        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Filled in Report_Load and on each report refresh, then bound to the report through
        /// firearmsBindingSource.
        /// </summary>
        private TelvoLio.UI.firearmsDataSet firearmsDataSet;
        private System.Windows.Forms.BindingSource firearmsBindingSource;
        private TelvoLio.UI.firearmsDataSetTableAdapters.firearmsTableAdapter firearmsTableAdapter;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        /// <summary>
        /// Holds the store details rows bound to the report through storeinfoBindingSource.
        /// </summary>
        private TelvoLio.UI.storeInfoDataSet storeInfoDataSet;
        private System.Windows.Forms.BindingSource storeinfoBindingSource;
        private TelvoLio.UI.storeInfoDataSetTableAdapters.storeinfoTableAdapter storeinfoTableAdapter;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the container-owned components are disposed here; the report viewer is disposed
            // through the Controls collection by the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource2 = new Microsoft.Reporting.WinForms.ReportDataSource();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportInventorySorted));
            this.firearmsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.firearmsDataSet = new TelvoLio.UI.firearmsDataSet();
            this.storeinfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.storeInfoDataSet = new TelvoLio.UI.storeInfoDataSet();
            this.firearmsTableAdapter = new TelvoLio.UI.firearmsDataSetTableAdapters.firearmsTableAdapter();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.storeinfoTableAdapter = new TelvoLio.UI.storeInfoDataSetTableAdapters.storeinfoTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.firearmsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firearmsDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.storeinfoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.storeInfoDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // firearmsBindingSource
            // 
            this.firearmsBindingSource.DataMember = Singletons.StringResources.GetString(134465);
            this.firearmsBindingSource.DataSource = this.firearmsDataSet;
            // 
            // firearmsDataSet
            // 
            this.firearmsDataSet.DataSetName = Singletons.StringResources.GetString(134482);
            this.firearmsDataSet.SchemaSerializationMode = (System.Data.SchemaSerializationMode)Singletons.IntConstants.GetFlag(29496);
            // 
            // storeinfoBindingSource
            // 
            this.storeinfoBindingSource.DataMember = Singletons.StringResources.GetString(135146);
            this.storeinfoBindingSource.DataSource = this.storeInfoDataSet;
            // 
            // storeInfoDataSet
            // 
            this.storeInfoDataSet.DataSetName = Singletons.StringResources.GetString(135165);
            this.storeInfoDataSet.SchemaSerializationMode = (System.Data.SchemaSerializationMode)Singletons.IntConstants.GetFlag(29500);
            // 
            // firearmsTableAdapter
            // 
            this.firearmsTableAdapter.ClearBeforeFill = Singletons.IntConstants.GetFlag(29504) != 0;
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = (System.Windows.Forms.DockStyle)Singletons.IntConstants.GetFlag(29508);
            reportDataSource1.Name = Singletons.StringResources.GetString(188147);
            reportDataSource1.Value = this.firearmsBindingSource;
            reportDataSource2.Name = Singletons.StringResources.GetString(188180);
            reportDataSource2.Value = this.storeinfoBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource2);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = Singletons.StringResources.GetString(188395);
            this.reportViewer1.Location = new System.Drawing.Point(Singletons.IntConstants.GetFlag(29512), Singletons.IntConstants.GetFlag(29516));
            this.reportViewer1.Name = Singletons.StringResources.GetString(188288);
            this.reportViewer1.Size = new System.Drawing.Size(Singletons.IntConstants.GetFlag(29520), Singletons.IntConstants.GetFlag(29524));
            this.reportViewer1.TabIndex = Singletons.IntConstants.GetFlag(29528);
            this.reportViewer1.ZoomMode = (Microsoft.Reporting.WinForms.ZoomMode)Singletons.IntConstants.GetFlag(29532);
            this.reportViewer1.ReportRefresh += new System.ComponentModel.CancelEventHandler(this.ReportStoreSales_FormClosing);
            this.reportViewer1.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonHelp_Click);
            // 
            // storeinfoTableAdapter
            // 
            this.storeinfoTableAdapter.ClearBeforeFill = Singletons.IntConstants.GetFlag(29536) != 0;
            // 
            // ReportInventorySorted
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(Singletons.IntConstants.GetFloat(29540), Singletons.IntConstants.GetFloat(29544));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)Singletons.IntConstants.GetFlag(29548);
            this.ClientSize = new System.Drawing.Size(Singletons.IntConstants.GetFlag(29552), Singletons.IntConstants.GetFlag(29556));
            this.Controls.Add(this.reportViewer1);
            this.EnableGlass = Singletons.IntConstants.GetFlag(29560) != 0;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(Singletons.StringResources.GetString(133569))));
            this.Name = Singletons.StringResources.GetString(188482);
            this.ShowIcon = Singletons.IntConstants.GetFlag(29564) != 0;
            this.Text = Singletons.StringResources.GetString(188482);
            this.TitleText = Singletons.StringResources.GetString(188362);
            this.Load += new System.EventHandler(this.Report_Load);
            ((System.ComponentModel.ISupportInitialize)(this.firearmsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firearmsDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.storeinfoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.storeInfoDataSet)).EndInit();
            this.ResumeLayout(Singletons.IntConstants.GetFlag(29568) != 0);
        }

        #endregion
    }
}

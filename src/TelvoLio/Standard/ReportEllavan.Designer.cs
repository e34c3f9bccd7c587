using Microsoft.Reporting.WinForms;
using System;
using System.ComponentModel;

namespace TelvoLio.Standard
{
    partial class ReportEllavan
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private ReportViewer ReportViewer1;
        private ReportViewer ReportViewer2;
        private System.Windows.Forms.BindingSource sPNameBindingSource;
        private ReportViewer ReportViewer3;
        private ReportViewer ReportViewer5;

        private void InitializeComponent()
        {
            components = new Container();
            ReportDataSource rdsEllavan = new ReportDataSource();
            ReportDataSource reportDataSource1 = new ReportDataSource();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportEllavan));
            sPNameBindingSource = new System.Windows.Forms.BindingSource(components);
            ReportViewer1 = new ReportViewer();
            ReportViewer2 = new ReportViewer();
            ReportViewer3 = new ReportViewer();
            ReportViewer5 = new ReportViewer();
            ((ISupportInitialize)(sPNameBindingSource)).BeginInit();
            SuspendLayout();
            // 
            // sPNameBindingSource
            // 
            sPNameBindingSource.DataSource = typeof(global::StandardEllavan);
            // 
            // ReportViewer1
            // 
            ReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            rdsEllavan.Name = "dsEllavan";
            rdsEllavan.Value = sPNameBindingSource;
            ReportViewer1.LocalReport.DataSources.Add(rdsEllavan);
            ReportViewer1.LocalReport.ReportEmbeddedResource = "TelvoLio.Standard.EllavanReports.EllavanReport.rdlc";
            ReportViewer1.Location = new System.Drawing.Point(0, 0);
            ReportViewer1.Name = "ReportViewer1";
            ReportViewer1.PageCountMode = Microsoft.Reporting.WinForms.PageCountMode.Estimate;
            ReportViewer1.ServerReport.BearerToken = null;
            ReportViewer1.Size = new System.Drawing.Size(1125, 770);
            ReportViewer1.TabIndex = 0;
            ReportViewer1.Visible = false;
            ReportViewer1.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.Percent;
            ReportViewer1.ReportRefresh += new System.ComponentModel.CancelEventHandler(ReportEllavan_Load_Data);
            // 
            // ReportViewer2
            // 
            ReportViewer2.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "dsEllavan";
            reportDataSource1.Value = sPNameBindingSource;
            ReportViewer2.LocalReport.DataSources.Add(reportDataSource1);
            ReportViewer2.LocalReport.ReportEmbeddedResource = "TelvoLio.Standard.EllavanReports.EllavanReportCommon.rdlc";
            ReportViewer2.Location = new System.Drawing.Point(0, 0);
            ReportViewer2.Name = "ReportViewer2";
            ReportViewer2.ServerReport.BearerToken = null;
            ReportViewer2.Size = new System.Drawing.Size(1125, 770);
            ReportViewer2.TabIndex = 1;
            ReportViewer2.Visible = false;
            ReportViewer2.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.Percent;
            ReportViewer2.ReportRefresh += new System.ComponentModel.CancelEventHandler(ReportEllavan_Load_Common);
            // 
            // ReportViewer3
            // 
            ReportViewer3.Dock = System.Windows.Forms.DockStyle.Fill;
            ReportViewer3.LocalReport.ReportEmbeddedResource = "TelvoLio.Standard.EllavanReports.EllavanReportDetail.rdlc";
            ReportViewer3.Location = new System.Drawing.Point(0, 0);
            ReportViewer3.Name = "ReportViewer3";
            ReportViewer3.PageCountMode = Microsoft.Reporting.WinForms.PageCountMode.Estimate;
            ReportViewer3.ServerReport.BearerToken = null;
            ReportViewer3.Size = new System.Drawing.Size(1125, 770);
            ReportViewer3.TabIndex = 1;
            ReportViewer3.Visible = false;
            ReportViewer3.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.Percent;
            ReportViewer3.ReportRefresh += new System.ComponentModel.CancelEventHandler(ReportEllavan_Load_Detail);
            // 
            // ReportViewer5
            // 
            ReportViewer5.Dock = System.Windows.Forms.DockStyle.Fill;
            ReportViewer5.LocalReport.ReportEmbeddedResource = "TelvoLio.Standard.EllavanReports.EllavanReportDisp.rdlc";
            ReportViewer5.Location = new System.Drawing.Point(0, 0);
            ReportViewer5.Name = "ReportViewer5";
            ReportViewer5.PageCountMode = Microsoft.Reporting.WinForms.PageCountMode.Estimate;
            ReportViewer5.ServerReport.BearerToken = null;
            ReportViewer5.Size = new System.Drawing.Size(1125, 770);
            ReportViewer5.TabIndex = 1;
            ReportViewer5.Visible = false;
            ReportViewer5.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.Percent;
            ReportViewer5.ReportRefresh += new System.ComponentModel.CancelEventHandler(ReportEllavan_Load_Disp);
            // 
            // ReportEllavan
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);            
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1125, 770);            
            Controls.Add(ReportViewer5);
            Controls.Add(ReportViewer3);
            Controls.Add(ReportViewer2);
            Controls.Add(ReportViewer1);            
            HelpButton = true;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Name = "ReportEllavan";
            MaximizeBox = true;
            Tag = "ReportEllavan";
            Text = "DRS Ellavan Report";
            Load += new EventHandler(ReportEllavan_Load);
            HelpRequested += new System.Windows.Forms.HelpEventHandler(ReportEllavan_HelpRequested);
            ((ISupportInitialize)(sPNameBindingSource)).EndInit();
            ResumeLayout(false);

        }
    }
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TelvoLio.StandardDated
{
    public partial class ReportDatedEllavan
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportDatedEllavan));
            this.ellavansDatasetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.reportViewer2 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.reportViewer3 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.reportViewer4 = new Microsoft.Reporting.WinForms.ReportViewer();
            ((System.ComponentModel.ISupportInitialize)(this.ellavansDatasetBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ellavansDatasetBindingSource
            // 
            this.ellavansDatasetBindingSource.DataSource = typeof(global::StandardEllavan);
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("ellavansDataSet", this.ellavansDatasetBindingSource));
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "StandardEllavan.StandardDated.ReportDatedEllavan.rdlc";
            this.reportViewer1.Location = new System.Drawing.Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.ServerReport.BearerToken = null;
            this.reportViewer1.Size = new System.Drawing.Size(1008, 731);
            this.reportViewer1.TabIndex = 0;
            this.reportViewer1.Visible = false;
            this.reportViewer1.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            this.reportViewer1.ReportRefresh += new System.ComponentModel.CancelEventHandler(this.reportViewer1_ReportRefresh);
            // 
            // reportViewer2
            // 
            this.reportViewer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer2.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("ellavansDataSet", this.ellavansDatasetBindingSource));
            this.reportViewer2.LocalReport.ReportEmbeddedResource = "StandardEllavan.StandardDated.ReportDatedEllavan.rdlc";
            this.reportViewer2.Location = new System.Drawing.Point(0, 0);
            this.reportViewer2.Name = "reportViewer2";
            this.reportViewer2.ServerReport.BearerToken = null;
            this.reportViewer2.Size = new System.Drawing.Size(1008, 731);
            this.reportViewer2.TabIndex = 0;
            this.reportViewer2.Visible = false;
            this.reportViewer2.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            this.reportViewer2.ReportRefresh += new System.ComponentModel.CancelEventHandler(this.reportViewer2_ReportRefresh);
            // 
            // reportViewer3
            // 
            this.reportViewer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer3.LocalReport.ReportEmbeddedResource = "StandardEllavan.StandardDated.ReportDatedEllavanNFA.rdlc";
            this.reportViewer3.Location = new System.Drawing.Point(0, 0);
            this.reportViewer3.Name = "reportViewer3";
            this.reportViewer3.ServerReport.BearerToken = null;
            this.reportViewer3.Size = new System.Drawing.Size(1008, 731);
            this.reportViewer3.TabIndex = 0;
            this.reportViewer3.Visible = false;
            this.reportViewer3.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            this.reportViewer3.ReportRefresh += new System.ComponentModel.CancelEventHandler(this.reportViewer3_ReportRefresh);
            // 
            // reportViewer4
            // 
            this.reportViewer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer4.LocalReport.ReportEmbeddedResource = "StandardEllavan.StandardDated.ReportDatedEllavanNFA.rdlc";
            this.reportViewer4.Location = new System.Drawing.Point(0, 0);
            this.reportViewer4.Name = "reportViewer4";
            this.reportViewer4.ServerReport.BearerToken = null;
            this.reportViewer4.Size = new System.Drawing.Size(1008, 731);
            this.reportViewer4.TabIndex = 0;
            this.reportViewer4.Visible = false;
            this.reportViewer4.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            this.reportViewer4.ReportRefresh += new System.ComponentModel.CancelEventHandler(this.reportViewer4_ReportRefresh);
            // 
            // ReportDatedEllavan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 731);
            this.Controls.Add(this.reportViewer3);
            this.Controls.Add(this.reportViewer2);
            this.Controls.Add(this.reportViewer1);
            this.Controls.Add(this.reportViewer4);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ReportDatedEllavan";
            this.ShowIcon = false;
            this.Text = "ReportDatedEllavan";
            this.TitleText = "Dated Ellavan Report";
            this.Load += new System.EventHandler(this.DatedEllavan_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ReportDatedEllavan_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.ellavansDatasetBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private BindingSource ellavansDatasetBindingSource;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer2;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer3;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer4;
    }
}

/*
 * Shows a date-ranged listing in a local report viewer. The constructor turns the Showing code
 * into a description and stores the flag and store table in shared FormLoader state. On load,
 * GetDailyListReportData.GetStoreInfo fetches rows for startDate and endDate, which are bound
 * under the name dsImportDated, and report parameters are then set. The viewer's refresh button
 * fetches and binds the data again without touching parameters. Callers assign startDate and
 * endDate before the form loads, because both handlers read them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Core;
using DevComponents.DotNetBar;
using Microsoft.Reporting.WinForms;
using Embedded;

namespace TelvoLio.ImportDated
{
    public class ImportDatedReport : OfficeForm
    {
        /// <summary>
        /// Passed unchanged to the query and also sent as the prmStartDate and prmEndDate strings.
        /// </summary>
        public string startDate;
        public string endDate;

        private DataTable _storeInfo;
        private DataSet dsImportDated;
        private string strDescription;
        private DBConnect dbGun;
        private bool _fullFFL;
        private IContainer components;
        private ReportViewer reportViewer1;
        private BindingSource importedFirearmsBindingSource;

        /// <summary>
        /// Any Showing value other than ALL, SEI or NON leaves strDescription empty, and that empty
        /// text is what the query receives.
        /// </summary>
        public ImportDatedReport(bool FullFFL, DataTable StoreInfo, string Showing = "ALL")
        {
            _storeInfo = new DataTable();
            dsImportDated = new DataSet(nameof(dsImportDated));
            strDescription = string.Empty;
            dbGun = new DBConnect(EmbeddedStringTable.ReadPackedString(3573));
            _fullFFL = EmbeddedData.ReadInt32(1872) != 0;

            // The FullFFL argument goes only to FormLoader, not to _fullFFL. OnLoad reads the
            // phone and FFL number from FormLoader.StoreInfo, not from the fetched _storeInfo.
            FormLoader.FullFFL = FullFFL;
            FormLoader.StoreInfo = StoreInfo;

            if (Showing == "ALL")
            {
                strDescription = "LIST ALL";
            }
            else if (Showing == "SEI")
            {
                strDescription = "LIST 5320(b)";
            }
            else if (Showing == "NON")
            {
                strDescription = "LIST NON-5320(b)";
                // Only the NON branch re-reads _fullFFL; the other codes keep the value set above.
                _fullFFL = EmbeddedData.ReadInt32(1876) != 0;
            }

            InitializeComponent();
        }

        private void OnLoad(object sender, EventArgs e)
        {
            _storeInfo = GetDailyListReportData.GetStoreInfo(
                dbGun, strDescription, EmbeddedData.ReadInt32(1780),
                EmbeddedData.ReadInt32(1784),
                startDate, endDate, "", EmbeddedData.ReadInt32(1788) != 0);

            // The dataset is what the data source indexes into, so the fetched table has to be
            // added to it first.
            dsImportDated.Tables.Add(_storeInfo);

            // The name must match the dataset named in the report definition, as reportDataSource1
            // does in InitializeComponent.
            ReportDataSource rptDataSource = new ReportDataSource(nameof(dsImportDated),
                dsImportDated.Tables[EmbeddedData.ReadInt32(1792)]);

            List<ReportParameter> rptParams = new List<ReportParameter>();
            rptParams.Add(new ReportParameter("prmPhoneNumber", FormLoader.StoreInfo.Rows[EmbeddedData.ReadInt32(1796)][EmbeddedStringTable.ReadPackedString(1219)].ToString()));
            rptParams.Add(new ReportParameter("prmFFLNumber", FormLoader.StoreInfo.Rows[EmbeddedData.ReadInt32(1800)][EmbeddedStringTable.ReadPackedString(1280)].ToString()));
            // Report parameters are strings, so booleans are sent as "True" or "False".
            rptParams.Add(new ReportParameter("prmFullFFL", _fullFFL ? bool.TrueString : bool.FalseString));

            if (ConfigHelper.UseZipPlus4)
            {
                rptParams.Add(new ReportParameter("prmAddress", bool.TrueString));
            }
            else
            {
                rptParams.Add(new ReportParameter("prmAddress", bool.FalseString));
            }

            if (ConfigHelper.ShowFFLExpDate)
            {
                rptParams.Add(new ReportParameter("prmShowFFLExp", bool.TrueString));
            }
            else
            {
                rptParams.Add(new ReportParameter("prmShowFFLExp", bool.FalseString));
            }

            rptParams.Add(new ReportParameter("prmStartDate", startDate));
            rptParams.Add(new ReportParameter("prmEndDate", endDate));

            ZoomMode zoomMode = (ZoomMode)EmbeddedData.ReadInt32(1804);
            reportViewer1.ZoomMode = zoomMode;
            reportViewer1.ShowRefreshButton = EmbeddedData.ReadInt32(1808) != 0;

            // Clearing removes the design-time BindingSource entry, so only the fetched table
            // feeds the report under this name.
            reportViewer1.LocalReport.DataSources.Clear();
            reportViewer1.LocalReport.DataSources.Add(rptDataSource);
            // Parameters are set before RefreshReport so that the render uses them.
            reportViewer1.LocalReport.SetParameters(rptParams);
            reportViewer1.RefreshReport();
        }

        private void OnReportRefresh(object sender, CancelEventArgs e)
        {
            // The old table is disposed and the dataset cleared so the freshly fetched table
            // replaces it rather than sitting beside it.
            _storeInfo.Dispose();
            dsImportDated.Tables.Clear();
            _storeInfo = GetDailyListReportData.GetStoreInfo(
                dbGun, strDescription, EmbeddedData.ReadInt32(1812),
                EmbeddedData.ReadInt32(1816),
                startDate, endDate, "", EmbeddedData.ReadInt32(1820) != 0);

            dsImportDated.Tables.Add(_storeInfo);

            ReportDataSource rptDataSource = new ReportDataSource(nameof(dsImportDated),
                dsImportDated.Tables[EmbeddedData.ReadInt32(1824)]);
            reportViewer1.LocalReport.DataSources.Clear();
            reportViewer1.LocalReport.DataSources.Add(rptDataSource);
            reportViewer1.RefreshReport();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Points the viewer at the embedded ReportDailyListing.rdlc found in FormLoader's
        /// namespace and wires ReportRefresh and Load to the handlers above. The BindingSource
        /// typed to ImportedFirearms acts only as an initial source, which OnLoad clears.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ReportDataSource reportDataSource1 = new ReportDataSource();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ImportDatedReport));
            reportViewer1 = new ReportViewer();
            importedFirearmsBindingSource = new BindingSource(components);
            ((ISupportInitialize)(importedFirearmsBindingSource)).BeginInit();
            SuspendLayout();
            reportViewer1.Dock = (DockStyle)EmbeddedData.ReadInt32(1828);
            reportDataSource1.Name = "dsImportDated";
            reportDataSource1.Value = importedFirearmsBindingSource;
            reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            reportViewer1.LocalReport.ReportEmbeddedResource = typeof(FormLoader).Namespace + ".ReportDailyListing.rdlc";
            reportViewer1.Location = new System.Drawing.Point(0, 0);
            reportViewer1.Name = "rptViewerImportDated";
            reportViewer1.Size = new System.Drawing.Size(664, 797);
            reportViewer1.TabIndex = 0;
            reportViewer1.ZoomMode = (ZoomMode)EmbeddedData.ReadInt32(1852);
            reportViewer1.ReportRefresh += new System.ComponentModel.CancelEventHandler(OnReportRefresh);
            importedFirearmsBindingSource.DataSource = typeof(TelvoLio.Importation.ImportedFirearms);
            ClientSize = new System.Drawing.Size(686, 856);
            Controls.Add(reportViewer1);
            ShowIcon = true;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "ImportDatedReport";
            Text = "ImportDatedReport";
            base.Load += new System.EventHandler(OnLoad);
            ((ISupportInitialize)(importedFirearmsBindingSource)).EndInit();
            ResumeLayout(performLayout: false);
        }
    }
}

/*
 * Shows one database query's result in an embedded ReportViewer report inside a DotNetBar
 * OfficeForm. The constructor hands its flags and store table to static helpers and picks the
 * query text from Showing and NFA; InitializeComponent then wires the Load, ReportRefresh and
 * HelpRequested handlers. On Load the query runs through InstanceHolder050 on dbConnect, the
 * result table goes into reportDataSet, and the viewer gets that data source plus five report
 * parameters. A viewer refresh reruns the same stored query and swaps only the data source,
 * keeping the parameters set on Load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using TelvoLio.WebHelp;

using DevComponents.DotNetBar;

using Microsoft.Reporting.WinForms;
using Embedded;
using TelvoLio.Utility;

namespace TelvoLio.AlveNia
{
    public class ReportSMEllavan : OfficeForm
    {
        /// <summary>
        /// Holds the current query result; each refresh disposes it and replaces it with a new
        /// table.
        /// </summary>
        private DataTable ellavanTable;
        private DataSet reportDataSet;
        private string reportQuery;
        private DBConnect dbConnect;
        /// <summary>
        /// Passed by reference to InstanceHolder063 on Load, so that call may change it.
        /// </summary>
        private bool showInstructions;
        private IContainer components;
        private ReportViewer reportViewer;
        private BindingSource bindingSource;

        /// <summary>
        /// Showing picks one of three query pairs and NFA picks the member of that pair; any other
        /// Showing value leaves reportQuery empty, and Load and refresh pass it on unchanged.
        /// </summary>
        public ReportSMEllavan(bool FullFFL, DataTable StoreInfo, bool dros, bool NFA, string Showing = "ALL")
        {
            ellavanTable = new DataTable();
            reportDataSet = new DataSet(EmbeddedStringTable.ReadPackedString(2581));
            reportQuery = string.Empty;
            dbConnect = new DBConnect(EmbeddedStringTable.ReadPackedString(3573));
            // Only the third Showing branch overwrites this starting value.
            showInstructions = EmbeddedData.ReadInt32(1552) != 0;
            InstanceHolder083.Invoke(FullFFL);
            Holder019.Invoke(StoreInfo);
            InstanceHolder145.Invoke(dros);
            if (string.Equals(Showing, EmbeddedStringTable.ReadPackedString(3590)))
            {
                reportQuery = NFA ? EmbeddedStringTable.ReadPackedString(11677) : EmbeddedStringTable.ReadPackedString(11556);
            }
            else if (string.Equals(Showing, EmbeddedStringTable.ReadPackedString(3597)))
            {
                reportQuery = NFA ? EmbeddedStringTable.ReadPackedString(11982) : EmbeddedStringTable.ReadPackedString(11788);
            }
            else if (string.Equals(Showing, EmbeddedStringTable.ReadPackedString(3610)))
            {
                reportQuery = NFA ? EmbeddedStringTable.ReadPackedString(12326) : EmbeddedStringTable.ReadPackedString(12166);
                showInstructions = EmbeddedData.ReadInt32(1556) != 0;
            }
            InitializeComponent();
        }

        private void OnLoad(object sender, EventArgs e)
        {
            ellavanTable = InstanceHolder050.Call(dbConnect, reportQuery, EmbeddedData.ReadInt32(1440), EmbeddedData.ReadInt32(1444), "", "", "", EmbeddedData.ReadInt32(1448) != 0);
            reportDataSet.Tables.Add(ellavanTable);
            // Reads the table back by an index from embedded data; the constructor creates
            // reportDataSet empty, so at this point it holds only the table just added.
            ReportDataSource reportDataSource = new ReportDataSource(EmbeddedStringTable.ReadPackedString(2581), reportDataSet.Tables[EmbeddedData.ReadInt32(1452)]);
            var list = new List<ReportParameter>();
            // Both of these values come from rows of the table returned by Holder070, which is
            // called again for each parameter.
            list.Add(new ReportParameter(EmbeddedStringTable.ReadPackedString(2610), Holder070.Invoke().Rows[EmbeddedData.ReadInt32(1456)][EmbeddedStringTable.ReadPackedString(1219)].ToString()));
            list.Add(new ReportParameter(EmbeddedStringTable.ReadPackedString(2629), Holder070.Invoke().Rows[EmbeddedData.ReadInt32(1460)][EmbeddedStringTable.ReadPackedString(1280)].ToString()));
            list.Add(new ReportParameter(EmbeddedStringTable.ReadPackedString(2636), InstanceHolder063.Invoke(ref showInstructions)));
            // These two parameters each take one of the same two strings, chosen by the result of
            // a separate helper.
            list.Add(InstanceHolder013.Invoke()
                ? new ReportParameter(EmbeddedStringTable.ReadPackedString(2657), EmbeddedStringTable.ReadPackedString(2680))
                : new ReportParameter(EmbeddedStringTable.ReadPackedString(2657), EmbeddedStringTable.ReadPackedString(2689)));
            list.Add(InstanceHolder133.Invoke()
                ? new ReportParameter(EmbeddedStringTable.ReadPackedString(2700), EmbeddedStringTable.ReadPackedString(2680))
                : new ReportParameter(EmbeddedStringTable.ReadPackedString(2700), EmbeddedStringTable.ReadPackedString(2689)));
            reportViewer.ZoomMode = (ZoomMode)EmbeddedData.ReadInt32(1464);
            Holder090.Call(reportViewer, EmbeddedData.ReadInt32(1468) != 0);
            // Clearing first removes the BindingSource data source added in InitializeComponent,
            // so only the queried table is bound under that name.
            reportViewer.LocalReport.DataSources.Clear();
            reportViewer.LocalReport.DataSources.Add(reportDataSource);
            // Parameters are set only here; OnReportRefresh does not set them again.
            reportViewer.LocalReport.SetParameters(list);
            reportViewer.RefreshReport();
        }

        private void OnHelplRequest(object sender, HelpEventArgs hlpevent)
        {
            HelpForm helpForm = new HelpForm();
            // Reuses an already open form whose Name matches the stored string; if none matches,
            // the HelpForm created above is shown instead.
            foreach (Form form in Application.OpenForms)
            {
                if (string.Equals(form.Name, EmbeddedStringTable.ReadPackedString(2817)))
                {
                    helpForm = form as HelpForm;
                    break;
                }
            }
            FormTitleSetter.Call(helpForm, EmbeddedStringTable.ReadPackedString(11178));
            helpForm.Show();
            Holder069.Call(helpForm);
            helpForm.WindowState = (FormWindowState)EmbeddedData.ReadInt32(1472);
            InstanceHolder059.Call(helpForm);
            helpForm.Focus();
        }

        private void OnReportRefresh(object sender, CancelEventArgs e)
        {
            // Disposing the old table and clearing the set keeps reportDataSet at a single table,
            // so the index lookup below finds the fresh result.
            ellavanTable.Dispose();
            reportDataSet.Tables.Clear();
            ellavanTable = InstanceHolder050.Call(dbConnect, reportQuery, EmbeddedData.ReadInt32(1476), EmbeddedData.ReadInt32(1480), "", "", "", EmbeddedData.ReadInt32(1484) != 0);
            reportDataSet.Tables.Add(ellavanTable);
            ReportDataSource reportDataSource = new ReportDataSource(EmbeddedStringTable.ReadPackedString(2581), reportDataSet.Tables[EmbeddedData.ReadInt32(1488)]);
            reportViewer.LocalReport.DataSources.Clear();
            reportViewer.LocalReport.DataSources.Add(reportDataSource);
            reportViewer.RefreshReport();
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the BindingSource; reportViewer is in Controls and is disposed with
            // the form through base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Binds the report's data source name to a BindingSource typed to FirearmsSM, which Load
        /// later clears, and loads the report definition from an embedded resource.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ReportDataSource reportDataSource = new ReportDataSource();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ReportSMEllavan));
            bindingSource = new BindingSource(components);
            reportViewer = new ReportViewer();
            ((ISupportInitialize)bindingSource).BeginInit();
            SuspendLayout();
            bindingSource.DataSource = typeof(global::FirearmsSM);
            reportViewer.Dock = (DockStyle)EmbeddedData.ReadInt32(1492);
            reportDataSource.Name = EmbeddedStringTable.ReadPackedString(2581);
            reportDataSource.Value = bindingSource;
            reportViewer.LocalReport.DataSources.Add(reportDataSource);
            reportViewer.LocalReport.ReportEmbeddedResource = EmbeddedStringTable.ReadPackedString(11334);
            reportViewer.Location = new Point(EmbeddedData.ReadInt32(1496), EmbeddedData.ReadInt32(1500));
            reportViewer.Name = EmbeddedStringTable.ReadPackedString(11417);
            reportViewer.Size = new Size(EmbeddedData.ReadInt32(1504), EmbeddedData.ReadInt32(1508));
            reportViewer.TabIndex = EmbeddedData.ReadInt32(1512);
            reportViewer.ZoomMode = (ZoomMode)EmbeddedData.ReadInt32(1516);
            reportViewer.ReportRefresh += new CancelEventHandler(OnReportRefresh);
            AutoScaleDimensions = new SizeF(EmbeddedData.ReadSingle(1520), EmbeddedData.ReadSingle(1524));
            AutoScaleMode = (AutoScaleMode)EmbeddedData.ReadInt32(1528);
            ClientSize = new Size(EmbeddedData.ReadInt32(1532), EmbeddedData.ReadInt32(1536));
            Controls.Add(reportViewer);
            Holder036.Call(this, EmbeddedData.ReadInt32(1540) != 0);
            Icon = (Icon)componentResourceManager.GetObject(EmbeddedStringTable.ReadPackedString(3488));
            Name = EmbeddedStringTable.ReadPackedString(11460);
            ControlFlagSetter2.Invoke(this, EmbeddedData.ReadInt32(1544) != 0);
            Holder058.Invoke(this, EmbeddedStringTable.ReadPackedString(11460));
            Holder001.Call(this, EmbeddedStringTable.ReadPackedString(11495));
            Load += new EventHandler(OnLoad);
            HelpRequested += new HelpEventHandler(OnHelplRequest);
            ((ISupportInitialize)bindingSource).EndInit();
            ResumeLayout(EmbeddedData.ReadInt32(1548) != 0);
        }
    }
}

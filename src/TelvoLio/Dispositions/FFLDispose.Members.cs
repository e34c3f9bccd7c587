using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DYMO.Label.Framework;
using Microsoft.Reporting.WinForms;
using App.Payments.Receipts;

namespace TelvoLio.Dispositions
{
    /// <summary>
    /// What the FFL disposition window's code reads under names its designer part does not hold, and the steps it
    /// calls that stand nowhere (written from their calls).
    /// </summary>
    public partial class FFLDispose
    {
        /// <summary>The grid of the firearms that can be disposed of (ItemsGrid), whose current or clicked row is added.</summary>
        private DataGridViewX entryGrid => ItemsGrid;

        /// <summary>The grid whose cell click adds a firearm (ItemsGrid, OnDispositionCellClick).</summary>
        private DataGridViewX dispositionsGrid => ItemsGrid;

        /// <summary>The grid of the disposition's firearms (recordsGrid), whose columns the transfer check reads.</summary>
        private DataGridViewX dgvDisp => recordsGrid;

        /// <summary>The search box over the firearms (filterTextBox), emptied after each entry.</summary>
        private TelvoLio.Controls.TextBoxBase searchBox => filterTextBox;

        /// <summary>The record id the window starts with: no disposition record yet.</summary>
        private enum Settings { FFL }

        /// <summary>The display mode the window starts with.</summary>
        private enum Billing { SubscriptionStatus }

        /// <summary>The vendor line the window starts with.</summary>
        private enum QuickBook { Count }

        /// <summary>What the store does, as the save asks it (the session's settings).</summary>
        private static class CurUser
        {
            /// <summary>Whether the firearms' labels go to the label printer (Global._DYMO, which shows the auto switch and the copies box).</summary>
            public static bool IsMultiLoc => Global._DYMO;

            /// <summary>Whether NFA transfers are followed (Global._NFASequence).</summary>
            public static bool TracksFirearms => Global._NFASequence;

            /// <summary>Whether the program has its NFA part (Global._NFAFeature).</summary>
            public static bool IsNfa => Global._NFAFeature;

            /// <summary>Whether the store's NFA setting is on (Global._NFA).</summary>
            public static bool IsNfaOnline => Global._NFA;
        }

        /// <summary>
        /// Prints a label for each firearm of the disposition on the first label printer, as many copies as the
        /// copies box holds; the label's objects take the columns of the same names. Nothing is printed while no
        /// label is loaded.
        /// </summary>
        private void SendItemMulti()
        {
            IPrinter printer = null;
            foreach (IPrinter found in Framework.GetPrinters())
            {
                printer = found;
                break;
            }
            if (labelDesign == null || printer == null)
                return;
            IPrintParams copies = Framework.CreateLabelWriterPrintParams();
            copies.Copies = (int)quantityInput.Value;
            foreach (DataRow row in reportTable.Rows)
            {
                foreach (string name in labelDesign.ObjectNames)
                {
                    if (reportTable.Columns.Contains(name))
                        labelDesign.SetObjectText(name, Convert.ToString(row[name]));
                }
                labelDesign.Print(printer, copies);
            }
        }

        /// <summary>The count after the one a text holds (1 when it holds none).</summary>
        private static int ParseCount(string text)
        {
            int count;
            return int.TryParse(text, out count) ? count + 1 : 1;
        }

        /// <summary>Shows a transfer report (CustomerReportExporter.CreateReport): one data source per table, under the report's name.</summary>
        private void ShowReport(DataSet report, DataTable table)
        {
            using (Form window = new Form())
            {
                ReportViewer viewer = new ReportViewer();
                viewer.Dock = DockStyle.Fill;
                viewer.LocalReport.DisplayName = report.DataSetName;
                foreach (DataTable source in report.Tables)
                    viewer.LocalReport.DataSources.Add(new ReportDataSource(source.TableName, source));
                window.Text = report.DataSetName;
                window.Controls.Add(viewer);
                viewer.RefreshReport();
                window.ShowDialog();
            }
        }

        /// <summary>Starts the next report afresh (a new report writer).</summary>
        private void ResetReport()
        {
            reportFactory.Dispose();
            reportFactory = new CustomerReportExporter();
        }

        /// <summary>Takes the disposition's rows as they now stand and shows them again.</summary>
        private void RefreshReportTable()
        {
            ChangeCommitter.Invoke(reportTable);
            GridRefresher.Invoke(recordsGrid);
        }
    }
}

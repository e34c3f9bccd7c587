/*
 * Event handlers on the main ribbon form that open report windows as maximized MDI children of
 * this form, with at most one window of each report type open at a time. Each handler first scans
 * Application.OpenForms for a form of exactly the report's type; if one exists it is brought to
 * the front and nothing new is created. The dated handlers then build the report, show
 * ReportDateDialog modally, copy its start and end dates into the report, and either hide the
 * report or show and activate it, depending on the dialog's closeForm flag. The undated import
 * handlers show the report at once. Handlers of one report type differ only in the StringResources
 * id passed to the constructor.
 */
using AuthorizeNet;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using TelvoLio.EllavanReports;
using TelvoLio.Classes;
using TelvoLio.Core;
using TelvoLio.Core.UI;
using TelvoLio.ExportDated;
using TelvoLio.Importation;
using TelvoLio.ImportDated;
using TelvoLio.NFA;
using TelvoLio.Properties;
using TelvoLio.Utility;
using Singletons;
using System;
using System.Windows.Forms;

namespace TelvoLio.Core.UI
{
    public partial class RibbonFormMain : DevComponents.DotNetBar.RibbonForm
    {
        #region EventHandlers

        /// <summary>
        /// Opens the export report after asking for a date range, or focuses an ExportDatedEllavan
        /// window that is already open.
        /// </summary>
        private void OpenExportDatedEllavan(object sender, EventArgs e)
        {
            // Shows the busy cursor while the form is searched for, built and shown.
            Cursor.Current = Cursors.WaitCursor;

            //Check if Exported Data window is already open
            foreach (Form childForm in Application.OpenForms)
            {
                //If so, bring to focus and return
                if (childForm.GetType().Equals(typeof(ExportDatedEllavan)))
                {
                    // The match compares exact types, so a form of a derived type would not count.
                    // The existing window keeps the string resource it was first opened with, even
                    // if this handler would pass a different one.
                    childForm.BringToFront();
                    return;
                }
            }

            // Built before the dialog so the chosen dates can be written into it before it is
            // first shown.
            ExportDatedEllavan exportedData = new ExportDatedEllavan(Global._FullFFL, Global._StoreInfoDT, StringResources.GetString(323177));
            exportedData.MdiParent = this;
            exportedData.WindowState = FormWindowState.Maximized;

            bool closeForm;
            // The dialog runs modally and blocks here until the user dismisses it; the using block
            // disposes it afterwards.
            using (ReportDateDialog ccdd = new ReportDateDialog())
            {
                ccdd.ShowDialog();
                // The dates are set before Show, so they are already in place when the report's
                // Load event first runs.
                exportedData.startDate = ccdd.startDate;
                exportedData.endDate = ccdd.endDate;
                // Copied into a local because the dialog is disposed once the using block ends.
                closeForm = ccdd.closeForm;
            }

            if (closeForm)
            {
                // When the dialog asks to close, the report is never shown and the method returns
                // without collapsing the application button.
                exportedData.Hide();
                return;
            }

            exportedData.Show();
            exportedData.Activate();
            // Collapses the ribbon's application button menu after the report opens.
            applicationButton.Expanded = false;
        }

        /// <summary>
        /// Same as OpenExportDatedEllavan but passes string resource 323190. An open
        /// ExportDatedEllavan from either handler blocks the other from opening a second one.
        /// </summary>
        private void OpenExportDatedEllavanAgain(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            //Check if Exported Data window is already open
            foreach (Form childForm in Application.OpenForms)
            {
                //If so, bring to focus and return
                if (childForm.GetType().Equals(typeof(ExportDatedEllavan)))
                {
                    childForm.BringToFront();
                    return;
                }
            }

            // This is the same flow as OpenExportDatedEllavan, differing only in the string
            // resource passed to the report.
            ExportDatedEllavan exportedData = new ExportDatedEllavan(Global._FullFFL, Global._StoreInfoDT, StringResources.GetString(323190));
            exportedData.MdiParent = this;
            exportedData.WindowState = FormWindowState.Maximized;

            bool closeForm;
            using (ReportDateDialog ccdd = new ReportDateDialog())
            {
                ccdd.ShowDialog();
                exportedData.startDate = ccdd.startDate;
                exportedData.endDate = ccdd.endDate;
                closeForm = ccdd.closeForm;
            }

            if (closeForm)
            {
                exportedData.Hide();
                return;
            }

            exportedData.Show();
            exportedData.Activate();
            applicationButton.Expanded = false;
        }

        /// <summary>
        /// Opens the import report at once, with no date dialog, so no startDate or endDate is
        /// assigned here before Show.
        /// </summary>
        private void OpenImportReport(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            //Check if Imported Data window is already open
            foreach (Form childForm in Application.OpenForms)
            {
                //If so, bring to focus and return
                if (childForm.GetType().Equals(typeof(TelvoLio.ImportDated.ImportDatedReport)))
                {
                    childForm.BringToFront();
                    return;
                }
            }

            // The type is written with its full namespace here, while the dated handlers below use
            // the short name ImportDatedReport.
            TelvoLio.ImportDated.ImportDatedReport importedData = new TelvoLio.ImportDated.ImportDatedReport(Global._FullFFL, Global._StoreInfoDT, StringResources.GetString(322966));
            importedData.MdiParent = this;
            importedData.WindowState = FormWindowState.Maximized;
            // Show comes right after setup because there is no dialog to wait for.
            importedData.Show();
            importedData.Activate();
            applicationButton.Expanded = false;
        }

        /// <summary>
        /// Same undated flow as OpenImportReport, passing string resource 323177.
        /// </summary>
        private void OpenImportReportChecked(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            //Check if Imported Data window is already open
            foreach (Form childForm in Application.OpenForms)
            {
                //If so, bring to focus and return
                if (childForm.GetType().Equals(typeof(TelvoLio.ImportDated.ImportDatedReport)))
                {
                    childForm.BringToFront();
                    return;
                }
            }

            // The duplicate check above stops a second window of this type whichever handler
            // opened the first, so this resource id only takes effect when no such report is open.
            TelvoLio.ImportDated.ImportDatedReport importedData = new TelvoLio.ImportDated.ImportDatedReport(Global._FullFFL, Global._StoreInfoDT, StringResources.GetString(323177));
            importedData.MdiParent = this;
            importedData.WindowState = FormWindowState.Maximized;
            importedData.Show();
            importedData.Activate();
            applicationButton.Expanded = false;
        }

        /// <summary>
        /// Same undated flow as OpenImportReport, passing string resource 323190.
        /// </summary>
        private void OpenImportReportUnprompted(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            //Check if Imported Data window is already open
            foreach (Form childForm in Application.OpenForms)
            {
                //If so, bring to focus and return
                if (childForm.GetType().Equals(typeof(TelvoLio.ImportDated.ImportDatedReport)))
                {
                    childForm.BringToFront();
                    return;
                }
            }

            // The local is named exportedData but holds the import report.
            TelvoLio.ImportDated.ImportDatedReport exportedData = new TelvoLio.ImportDated.ImportDatedReport(Global._FullFFL, Global._StoreInfoDT, StringResources.GetString(323190));
            exportedData.MdiParent = this;
            exportedData.WindowState = FormWindowState.Maximized;
            exportedData.Show();
            exportedData.Activate();
            applicationButton.Expanded = false;
        }

        /// <summary>
        /// Dated import flow: asks for a date range through ReportDateDialog before showing the
        /// ImportDatedReport built with string resource 322966.
        /// </summary>
        private void OpenImportDatedReport(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            //Check if Imported Data window is already open
            foreach (Form childForm in Application.OpenForms)
            {
                //If so, bring to focus and return
                if (childForm.GetType().Equals(typeof(ImportDatedReport)))
                {
                    childForm.BringToFront();
                    return;
                }
            }

            // Built and given its MDI parent before the dialog so it is ready to receive the
            // chosen dates.
            ImportDatedReport exportedData = new ImportDatedReport(Global._FullFFL, Global._StoreInfoDT, StringResources.GetString(322966));
            exportedData.MdiParent = this;
            exportedData.WindowState = FormWindowState.Maximized;

            bool closeForm;
            using (ReportDateDialog ccdd = new ReportDateDialog())
            {
                // ShowDialog's return value is not read; the outcome comes only from the dialog's
                // closeForm field.
                ccdd.ShowDialog();
                exportedData.startDate = ccdd.startDate;
                exportedData.endDate = ccdd.endDate;
                closeForm = ccdd.closeForm;
            }

            if (closeForm)
            {
                // The report is hidden rather than shown, and the handler ends before Activate and
                // the application button change.
                exportedData.Hide();
                return;
            }

            exportedData.Show();
            exportedData.Activate();
            applicationButton.Expanded = false;
        }

        /// <summary>
        /// Same dated import flow as OpenImportDatedReport, passing string resource 323177.
        /// </summary>
        private void OpenImportDatedReportAgain(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            //Check if Imported Data window is already open
            foreach (Form childForm in Application.OpenForms)
            {
                //If so, bring to focus and return
                if (childForm.GetType().Equals(typeof(ImportDatedReport)))
                {
                    childForm.BringToFront();
                    return;
                }
            }

            // Dates from the dialog are copied in below before the report is shown.
            ImportDatedReport exportedData = new ImportDatedReport(Global._FullFFL, Global._StoreInfoDT, StringResources.GetString(323177));
            exportedData.MdiParent = this;
            exportedData.WindowState = FormWindowState.Maximized;

            bool closeForm;
            using (ReportDateDialog ccdd = new ReportDateDialog())
            {
                ccdd.ShowDialog();
                exportedData.startDate = ccdd.startDate;
                exportedData.endDate = ccdd.endDate;
                closeForm = ccdd.closeForm;
            }

            if (closeForm)
            {
                exportedData.Hide();
                return;
            }

            exportedData.Show();
            exportedData.Activate();
            applicationButton.Expanded = false;
        }

        /// <summary>
        /// Same dated import flow as OpenImportDatedReport, passing string resource 323190.
        /// </summary>
        private void OpenImportDatedReportAlternate(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            //Check if Imported Data window is already open
            foreach (Form childForm in Application.OpenForms)
            {
                //If so, bring to focus and return
                if (childForm.GetType().Equals(typeof(ImportDatedReport)))
                {
                    childForm.BringToFront();
                    return;
                }
            }

            // Like the other handlers, this one only reaches here when no ImportDatedReport is
            // already open.
            ImportDatedReport exportedData = new ImportDatedReport(Global._FullFFL, Global._StoreInfoDT, StringResources.GetString(323190));
            exportedData.MdiParent = this;
            exportedData.WindowState = FormWindowState.Maximized;

            bool closeForm;
            using (ReportDateDialog ccdd = new ReportDateDialog())
            {
                ccdd.ShowDialog();
                exportedData.startDate = ccdd.startDate;
                exportedData.endDate = ccdd.endDate;
                closeForm = ccdd.closeForm;
            }

            if (closeForm)
            {
                exportedData.Hide();
                return;
            }

            // Only reached when closeForm is false; the report then gets focus and the application
            // button is collapsed.
            exportedData.Show();
            exportedData.Activate();
            applicationButton.Expanded = false;
        }

        #endregion
    }
}

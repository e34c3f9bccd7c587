/*
 * Opens the main window's tool screens as maximized MDI children, with one handler per screen.
 * Most handlers first scan Application.OpenForms for a form of the target type and, if one is
 * found, activate it and return, so no second copy is made and the application button keeps its
 * current visibility. Otherwise the form is built from shared values on Global, parented to this
 * window, maximized and shown, and the application button is then hidden. The inquiry handler
 * chooses between two inquiry forms from a configuration value.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TelvoLio.ManAcquire;
using TelvoLio.Dashboad.QuickView;
using TelvoLio.Reports;
using TelvoLio.Charting;
using TelvoLio.FirearmTrace;
using TelvoLio.Inquire;
using Application = System.Windows.Forms.Application;

namespace TelvoLio.Core.UI
{
    public partial class RibbonFormMain : RibbonForm
    {
        private void OpenTraceForm(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The test compares exact runtime types, so an open form of a class derived from
            // TraceForm would not count as a match.
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType() == typeof(TraceForm))
                {
                    form.Activate();
                    return;
                }
            }
            var tf = new TraceForm(Global._StoreInfoDT);
            tf.MdiParent = this;
            tf.WindowState = FormWindowState.Maximized;
            tf.Show();
            applicationButton.Visible = false;
        }

        /// <summary>
        /// A stored AcquireIndividual value above zero opens Inquiry with the usual open-copy
        /// check; zero or less opens OldInquiry without looking for an open copy first.
        /// </summary>
        private void OpenInquiry(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The connection is disposed whenever this block exits, including through the early
            // return when an open Inquiry is activated.
            using (var db = new DBConnect("SQLconnection"))
            {
                if (dataAccess.GetConfigValue("AcquireIndividual") > 0)
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        if (form.GetType() == typeof(Inquiry))
                        {
                            form.Activate();
                            return;
                        }
                    }
                    var f = new Inquiry(Global._UseDROS, Global.Restored, Global._DYMO);
                    f.MdiParent = this;
                    f.WindowState = FormWindowState.Maximized;
                    f.Show();
                }
                else
                {
                    var f = new OldInquiry(Global._UseDROS, Global.Restored, Global._DYMO);
                    f.MdiParent = this;
                    f.WindowState = FormWindowState.Maximized;
                    f.Show();
                }
            }

            // Reached after either branch shows a new form, but skipped when an existing Inquiry
            // is activated, because that path returns first.
            applicationButton.Visible = false;
        }

        private void OpenChartForm(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType() == typeof(ChartFormMain))
                {
                    form.Activate();
                    return;
                }
            }
            var cf = new ChartFormMain();
            cf.MdiParent = this;
            cf.WindowState = FormWindowState.Maximized;
            cf.Show();
            // Charts are loaded only after the new form is parented and shown; when a chart form
            // is already open it is only activated, so LoadCharts is not called again for it.
            cf.LoadCharts();

            applicationButton.Visible = false;
        }

        private void OpenQuickView(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType() == typeof(QuickView))
                {
                    form.Activate();
                    return;
                }
            }
            var qv = new QuickView();
            qv.MdiParent = this;
            qv.WindowState = FormWindowState.Maximized;
            qv.Show();
            applicationButton.Visible = false;
        }

        private void OpenVendorReport(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType() == typeof(VendorReportForm))
                {
                    form.Activate();
                    return;
                }
            }
            var vrf = new VendorReportForm();
            vrf.MdiParent = this;
            vrf.WindowState = FormWindowState.Maximized;
            vrf.Show();
            applicationButton.Visible = false;
        }

        private void OpenVendorReferenceReport(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType() == typeof(TelvoLio.VendorReport.ReferenceReport))
                {
                    form.Activate();
                    return;
                }
            }
            // The report is built from the restored flag, the DYMO value and the machine id on
            // Global; the open-copy check above uses the same fully qualified type.
            var vrf = new TelvoLio.VendorReport.ReferenceReport(Global.Restored, Global._DYMO, Global._machine_id);
            vrf.MdiParent = this;
            vrf.WindowState = FormWindowState.Maximized;
            vrf.Show();
            applicationButton.Visible = false;
        }

        private void OpenManufactureAcquire(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType() == typeof(ManufactureAcquire))
                {
                    form.Activate();
                    return;
                }
            }
            // Unlike the other handlers, this passes user_id from this window along with the FFL,
            // DYMO, machine, store-info and NFA values taken from Global.
            var maqf = new ManufactureAcquire(user_id, Global._FullFFL, Global._DYMO, Global._machine_id, Global._StoreInfoDT, Global._NFAFeature);
            maqf.MdiParent = this;
            maqf.WindowState = FormWindowState.Maximized;
            maqf.Show();

            applicationButton.Visible = false;
        }
    }
}

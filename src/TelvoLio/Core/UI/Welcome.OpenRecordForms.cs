/*
 * Event handlers on the main MDI form that open child windows for inquiries, reports and record
 * maintenance. Each handler shows a wait cursor and searches Application.OpenForms for a form of
 * its exact type. If one is found, it activates that form and returns, so each type has at most
 * one window opened through these handlers. Otherwise it builds the form, makes this form its
 * MdiParent, maximizes and shows it. The report handlers first check GetNextPort against a
 * ReportConstants threshold and show a message instead when it is not exceeded, and most
 * constructors take static values from ReportConstants.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TelvoLio.StandardDated;
using TelvoLio.Gunsmith;
using TelvoLio.Bound;
using TelvoLio.Vendors;
using TelvoLio.Inquire;
using TelvoLio.Utility;

namespace TelvoLio.Core.UI
{
    public partial class Welcome : OfficeForm
    {
        /*
         * ellavan print
         */
        private void OpenInquiry(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The connection is only used to read a date that picks the inquiry form, and the
            // finally block disposes it on every path, including the early returns.
            DBConnect conn = new DBConnect(ReportConstants.CONN_BOUND);
            try
            {
                // The comparison is strict, so a date equal to OLD_VIEWER_DATE opens OldInquiry,
                // and only a later date opens Inquiry.
                if (conn.GetEllavanDate() > ReportConstants.OLD_VIEWER_DATE)
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        // GetType() is compared for equality, so an open subclass of Inquiry would
                        // not match and a new window would open.
                        if(form.GetType() == typeof(Inquiry))
                        {
                            form.Activate();
                            // Returning inside the try block still runs the finally block, so the
                            // connection is disposed here too.
                            return;
                        }
                    }

                    Inquiry frm = new Inquiry(ReportConstants.userId, ReportConstants.firearmId, ReportConstants.dispositionId);
                    frm.MdiParent = this;
                    frm.WindowState = FormWindowState.Maximized;
                    frm.Show();
                }
                else
                {
                    // This search looks only for OldInquiry, so an open Inquiry window is not
                    // reused on this branch.
                    foreach (Form form in Application.OpenForms)
                    {
                        if(form.GetType() == typeof(OldInquiry))
                        {
                            form.Activate();
                            return;
                        }
                    }

                    OldInquiry frm = new OldInquiry(ReportConstants.userId, ReportConstants.firearmId, ReportConstants.dispositionId);
                    frm.MdiParent = this;
                    frm.WindowState = FormWindowState.Maximized;
                    frm.Show();
                }
            }
            finally
            {
                if (conn != null) conn.Dispose();
            }
        }
        private void OpenDatedEllavanReport(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The threshold check runs before the search, so when GetNextPort does not exceed
            // thirdPortStart, MSG_042 is shown even if the report is already open.
            if (GetNextPort(ReportConstants.GetPorts(ReportConstants.connString)) > ReportConstants.thirdPortStart)
            {
                foreach (Form form in Application.OpenForms)
                {
                    if(form.GetType() == typeof(ReportDatedEllavan))
                    {
                        form.Activate();
                        return;
                    }
                }

                // The form is built before the date dialog so that the dialog's dates can be
                // copied onto it before it is shown.
                ReportDatedEllavan frm = new ReportDatedEllavan(ReportConstants.userName, ReportConstants.connString, ReportConstants.userId, ReportConstants.reportPath, ReportConstants.REPORT_NAME);
                frm.MdiParent = this;
                frm.WindowState = FormWindowState.Maximized;
                bool closeForm;
                // The using block disposes the dialog after startDate, endDate and closeForm have
                // been read from it.
                using (ReportDateDialog sr = new ReportDateDialog())
                {
                    DialogResult dr = sr.ShowDialog();
                    // The dates are copied whatever the dialog returned, and only closeForm
                    // decides what happens next.
                    frm.startDate = sr.startDate;
                    frm.endDate = sr.endDate;
                    closeForm = sr.closeForm;
                }
                // When closeForm is true, the form is closed without ever being shown and nothing
                // is displayed.
                if (closeForm)
                {
                    frm.Close();
                    return;
                }
                else frm.Show();
            }
            else MessageBox.Show(ReportConstants.MSG_042);
        }
        private void OpenGunsmithEllavanReport(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // This report uses the firstPortStart threshold but shows the same MSG_042 as the
            // dated report when the check fails.
            if (GetNextPort(ReportConstants.GetPorts(ReportConstants.connString)) > ReportConstants.firstPortStart)
            {
                foreach (Form form in Application.OpenForms)
                {
                    if(form.GetType() == typeof(ReportGSEllavan))
                    {
                        form.Activate();
                        return;
                    }
                }

                // Unlike the dated report, this form is shown straight away with no date dialog.
                ReportGSEllavan frm = new ReportGSEllavan(ReportConstants.userName, ReportConstants.connString, ReportConstants.userId, ReportConstants.REPORT_NAME);
                frm.MdiParent = this;
                frm.WindowState = FormWindowState.Maximized;
                frm.Show();
            }
            else MessageBox.Show(ReportConstants.MSG_042);
        }
        private void OpenLostAndStolen(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // This is the only gate here compared with fourthPortStart, and its failure message is
            // MSG_043.
            if (GetNextPort(ReportConstants.GetPorts(ReportConstants.connString)) > ReportConstants.fourthPortStart)
            {
                foreach (Form form in Application.OpenForms)
                {
                    if(form.GetType() == typeof(LostandStolen))
                    {
                        form.Activate();
                        return;
                    }
                }

                LostandStolen frm = new LostandStolen();
                frm.MdiParent = this;
                frm.WindowState = FormWindowState.Maximized;
                frm.Show();
            }
            else MessageBox.Show(ReportConstants.MSG_043);
        }

        /*
         * Firearm maintenace
         */

        private void OpenEditFirearm(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The maintenance handlers have no port or date check, so they always either activate
            // the open form or create a new one.
            foreach (Form form in Application.OpenForms)
            {
                if(form.GetType() == typeof(EditFirearmForm))
                {
                    form.Activate();
                    return;
                }
            }

            EditFirearmForm frm = new EditFirearmForm();
            frm.MdiParent = this;
            frm.WindowState = FormWindowState.Maximized;
            // user_id is set after construction but before Show, so it is already in place when
            // the form's Load event runs.
            frm.user_id = user_id;
            frm.Show();
        }
        private void OpenVendorEdit(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            foreach (Form form in Application.OpenForms)
            {
                if(form.GetType() == typeof(VendorEditForm))
                {
                    form.Activate();
                    return;
                }
            }

            // This is the only maintenance form that gets constructor arguments; the others use
            // parameterless constructors.
            VendorEditForm frm = new VendorEditForm(ReportConstants.userName, false);
            frm.MdiParent = this;
            frm.WindowState = FormWindowState.Maximized;
            frm.Show();
        }
        private void OpenEventEdit(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            foreach (Form form in Application.OpenForms)
            {
                if(form.GetType() == typeof(EventEditForm))
                {
                    form.Activate();
                    return;
                }
            }

            // This follows the same create, parent, maximize and show steps as the other
            // maintenance handlers.
            EventEditForm frm = new EventEditForm();
            frm.MdiParent = this;
            frm.WindowState = FormWindowState.Maximized;
            frm.Show();
        }
        private void OpenEditId(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            foreach (Form form in Application.OpenForms)
            {
                if(form.GetType() == typeof(EditIDForm))
                {
                    form.Activate();
                    return;
                }
            }

            // No user or connection values are passed here, so anything this form needs must come
            // from elsewhere.
            EditIDForm frm = new EditIDForm();
            frm.MdiParent = this;
            frm.WindowState = FormWindowState.Maximized;
            frm.Show();
        }
    }
}

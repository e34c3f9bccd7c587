/*
 * These handlers open MDI child windows inside the main ribbon form: an NFA manager, a LEO search
 * form, and the Ellavan reports. They share one pattern. First they scan Application.OpenForms for
 * a window of the target type and activate it instead of opening a second one. Otherwise they
 * build the form with values from Global, set this form as its MDI parent, maximize and show it,
 * then disable applicationButton. The report handlers first require a signed-in user, and the
 * dated report also asks for a date range before it appears.
 */
using AuthorizeNet.Api.Contracts.V1;
using DevComponents.DotNetBar;
using TelvoLio.EllavanReports;
using TelvoLio.Dashboad.FFLSearch;
using TelvoLio.NFA;
using TelvoLio.NFAReportStandard;
using TelvoLio.Seller;
using TelvoLio.Shipping;
using TelvoLio.UI;
using TelvoLio.Utility;
using Singletons;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace TelvoLio.Core.UI
{
    public partial class RibbonFormMain : DevComponents.DotNetBar.RibbonForm
    {
        private void OpenNfaManager(object sender, EventArgs e)
        {
            // verifyImageStatus runs before the duplicate scan, so it still runs when an existing
            // manager is only activated.
            BackgroundHelper.verifyImageStatus();
            foreach (Form form2 in Application.OpenForms)
            {
                // The exact type comparison means a subclass of NFAManager would not match, and a
                // second window would open.
                if (form2.GetType() == typeof(NFAManager))
                {
                    form2.Activate();
                    return;
                }
            }
            // Global._Manufacturing is read only here, when a new manager is built; the reuse path
            // above passes nothing to the window it activates.
            NFAManager nFAManager = new NFAManager(Global._Manufacturing);
            nFAManager.MdiParent = this;
            nFAManager.WindowState = FormWindowState.Maximized;
            nFAManager.Show();
            nFAManager.BringToFront();
            // The early return above skips this line, so applicationButton is changed only when a
            // new child opens. None of these handlers enables it again.
            applicationButton.Enabled = false;
        }

        /// <summary>
        /// Unlike the other handlers, this one calls no verifyImageStatus and has no login check.
        /// </summary>
        private void OpenLeoSearch(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType() == typeof(LEOSearchForm))
                {
                    form.Activate();
                    return;
                }
            }
            // Global._Connected is handed to the search form only at creation, as with the
            // manager's argument.
            LEOSearchForm lEOSearchForm = new LEOSearchForm(Global._Connected);
            lEOSearchForm.MdiParent = this;
            lEOSearchForm.WindowState = FormWindowState.Maximized;
            lEOSearchForm.Show();
            lEOSearchForm.BringToFront();
            applicationButton.Enabled = false;
        }

        private void OpenEllavan(object sender, EventArgs e)
        {
            BackgroundHelper.verifyImageStatus();
            // The login check: a user id of 0 means no one signed in.
            if (Global._user_id != 0)
            {
                foreach (Form form in Application.OpenForms)
                {
                    // Any open ReportNFAEllavan is reused whichever handler opened it, so a
                    // report already open for one resource id is shown instead of opening one for
                    // another id.
                    if (form.GetType() == typeof(ReportNFAEllavan))
                    {
                        form.Activate();
                        return;
                    }
                }
                // The four ReportNFAEllavan handlers build the same report and differ only in the
                // resource id passed as the last argument: 322966, 323177, 323190 or 323199.
                ReportNFAEllavan rptForm = new ReportNFAEllavan(Global._FullFFL, Global._StoreInfoDT, Global._UseDROS, StringResources.GetString(322966));
                rptForm.MdiParent = this;
                rptForm.WindowState = FormWindowState.Maximized;
                rptForm.Show();
                applicationButton.Enabled = false;
                return;
            }
            // The returned DialogResult plays no part, and the handler ends whatever the user
            // clicks.
            DialogResult dialogResult = ControlHelper.ShowMessageBox("Need to be logged in to view this report.", "Warning!");
        }

        private void OpenEllavanWithResult(object sender, EventArgs e)
        {
            BackgroundHelper.verifyImageStatus();
            // Same rule as OpenEllavan with the test inverted: no signed-in user shows the warning
            // and stops.
            if (Global._user_id == 0)
            {
                DialogResult dialogResult = ControlHelper.ShowMessageBox("Need to be logged in to view this report.", "Warning!");
                return;
            }
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType() == typeof(ReportNFAEllavan))
                {
                    form.Activate();
                    return;
                }
            }
            // Resource id 323177 is the only difference from OpenEllavan.
            ReportNFAEllavan rptForm = new ReportNFAEllavan(Global._FullFFL, Global._StoreInfoDT, Global._UseDROS, StringResources.GetString(323177));
            rptForm.MdiParent = this;
            rptForm.WindowState = FormWindowState.Maximized;
            rptForm.Show();
            applicationButton.Enabled = false;
        }

        private void OpenEllavanWithPrompt(object sender, EventArgs e)
        {
            BackgroundHelper.verifyImageStatus();
            if (Global._user_id != 0)
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.GetType() == typeof(ReportNFAEllavan))
                    {
                        form.Activate();
                        return;
                    }
                }
                // Resource id 323190 is the only difference from OpenEllavan.
                ReportNFAEllavan rptForm = new ReportNFAEllavan(Global._FullFFL, Global._StoreInfoDT, Global._UseDROS, StringResources.GetString(323190));
                rptForm.MdiParent = this;
                rptForm.WindowState = FormWindowState.Maximized;
                rptForm.Show();
                applicationButton.Enabled = false;
                return;
            }
            DialogResult dialogResult = ControlHelper.ShowMessageBox("Need to be logged in to view this report.", "Warning!");
        }

        private void OpenEllavanWithConfirm(object sender, EventArgs e)
        {
            BackgroundHelper.verifyImageStatus();
            if (Global._user_id != 0)
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.GetType() == typeof(ReportNFAEllavan))
                    {
                        form.Activate();
                        return;
                    }
                }
                // Resource id 323199 is the only difference from OpenEllavan.
                ReportNFAEllavan rptForm = new ReportNFAEllavan(Global._FullFFL, Global._StoreInfoDT, Global._UseDROS, StringResources.GetString(323199));
                rptForm.MdiParent = this;
                rptForm.WindowState = FormWindowState.Maximized;
                rptForm.Show();
                applicationButton.Enabled = false;
                return;
            }
            DialogResult dialogResult = ControlHelper.ShowMessageBox("Need to be logged in to view this report.", "Warning!");
        }

        private void OpenDatedEllavan(object sender, EventArgs e)
        {
            BackgroundHelper.verifyImageStatus();
            if (Global._user_id != 0)
            {
                foreach (Form form in Application.OpenForms)
                {
                    // The dated report is tracked separately from ReportNFAEllavan, so the two
                    // can be open at once.
                    if (form.GetType() == typeof(TelvoLio.StandardDated.ReportDatedEllavan))
                    {
                        form.Activate();
                        return;
                    }
                }
                // Resource id 322966 is the same one OpenEllavan uses.
                TelvoLio.StandardDated.ReportDatedEllavan reportDatedNFAEllavan = new TelvoLio.StandardDated.ReportDatedEllavan(Global._FullFFL, Global._StoreInfoDT, Global._UseDROS, true, StringResources.GetString(322966));
                // The report is built before the date dialog but shown only after it. If the
                // dialog asks to close, the report is closed without ever appearing.
                reportDatedNFAEllavan.MdiParent = this;
                reportDatedNFAEllavan.WindowState = FormWindowState.Maximized;
                bool closeForm;
                // The dates and closeForm are copied out inside the using block because the dialog
                // is disposed when the block ends.
                using (ReportDateDialog reportDateDialog = new ReportDateDialog())
                {
                    // The decision to open the report rests on the dialog's closeForm flag, not on
                    // this DialogResult.
                    DialogResult dialogResult = reportDateDialog.ShowDialog();
                    // The dates are copied even when closeForm turns out true; they are simply
                    // dropped with the closed report.
                    reportDatedNFAEllavan.startDate = reportDateDialog.startDate;
                    reportDatedNFAEllavan.endDate = reportDateDialog.endDate;
                    closeForm = reportDateDialog.closeForm;
                }
                if (closeForm)
                {
                    reportDatedNFAEllavan.Close();
                    return;
                }
                // Show comes after startDate and endDate are assigned, so the report already holds
                // the chosen range when it is displayed.
                reportDatedNFAEllavan.Show();
                applicationButton.Enabled = false;
                return;
            }
            // No user is signed in, so the date dialog never appears and no report form is built.
            DialogResult dialogResult2 = ControlHelper.ShowMessageBox("Need to be logged in to view this report.", "Warning!");
        }
    }
}

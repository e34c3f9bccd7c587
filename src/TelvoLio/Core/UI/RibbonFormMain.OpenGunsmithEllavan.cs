/*
 * Opens the Gunsmith, dated Gunsmith and AlveNia report windows as MDI children of the main ribbon
 * form, with one handler per menu entry. Each handler first passes CurrentSession.Call() to
 * SingletonHolder0852.Call. It then looks through Application.OpenForms for a form of the report's
 * exact type and activates that form instead of opening a second copy. Otherwise it builds the
 * report from the shared Global values and a string resource, sets the MDI parent and window state
 * before Show, and passes a flag with applicationButton to InstanceHolder0805. Only the two
 * undated Gunsmith handlers gate opening on a numeric comparison, and the dated handlers ask for a
 * date range first.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TelvoLio.Core;
using TelvoLio.Gunsmith;
using TelvoLio.GunsmithDated;
using TelvoLio.AlveNia;
using TelvoLio.Utility;
using Singletons;

namespace TelvoLio.Core.UI
{
    public partial class RibbonFormMain : RibbonForm
    {
        /// <summary>
        /// Event handler for the undated Gunsmith report. It uses the same string resource id,
        /// 323190, as OpenGunsmithDatedEllavanRetry, but opens a different report type.
        /// </summary>
        private void OpenGunsmithEllavan(object sender, EventArgs e)
        {
            SingletonHolder0852.Call(CurrentSession.Call());
            // The report opens only when the value derived from CommonVariables.FFLNumber through
            // InstanceHolder713 and InstanceHolder0583 is strictly greater than the flag. An equal
            // or smaller value falls through to the Demo Mode message.
            if (InstanceHolder0583.CallOn(InstanceHolder713.CallOn(CommonVariables.FFLNumber)) > IntConstants.GetFlag(91680))
            {
                // A match is made on the exact runtime type, so a subclass of ReportGSEllavan
                // would not count as already open.
                foreach (Form form in Application.OpenForms)
                {
                    if (form.GetType() == typeof(ReportGSEllavan))
                    {
                        // Activating and returning here skips construction and the
                        // applicationButton call, so a repeat click only brings the existing
                        // window to the front.
                        form.Activate();
                        return;
                    }
                }
                ReportGSEllavan report = new ReportGSEllavan(Global._FullFFL, Global._StoreInfoDT, Global._UseDROS, StringResources.GetString(323190));
                // Setting MdiParent before Show places the report inside this form's MDI client
                // area instead of opening it as a separate top-level window.
                report.MdiParent = this;
                report.WindowState = (FormWindowState)IntConstants.GetFlag(91684);
                report.Show();
                // This runs only after a new report has been shown. The return below keeps the
                // Demo Mode message from also appearing.
                InstanceHolder0805.CallOn(applicationButton, IntConstants.GetFlag(91688));
                return;
            }
            // Reached only when the comparison fails. In that case no form is searched for or
            // created.
            MessageBox.Show("Report is not available in Demo Mode", "Demo Mode");
        }
        /// <summary>
        /// Does the same as OpenGunsmithEllavan but passes a different string resource and
        /// different flags. Both handlers share one ReportGSEllavan window, so whichever ran
        /// first decides which variant stays open.
        /// </summary>
        private void OpenGunsmithEllavanAlt2(object sender, EventArgs e)
        {
            SingletonHolder0852.Call(CurrentSession.Call());
            // This gate compares against flag 91692, not the 91680 that OpenGunsmithEllavan reads,
            // so the two undated handlers read separate flag ids.
            if (InstanceHolder0583.CallOn(InstanceHolder713.CallOn(CommonVariables.FFLNumber)) > IntConstants.GetFlag(91692))
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.GetType() == typeof(ReportGSEllavan))
                    {
                        form.Activate();
                        return;
                    }
                }
                ReportGSEllavan report = new ReportGSEllavan(Global._FullFFL, Global._StoreInfoDT, Global._UseDROS, StringResources.GetString(323199));
                report.MdiParent = this;
                report.WindowState = (FormWindowState)IntConstants.GetFlag(91696);
                report.Show();
                InstanceHolder0805.CallOn(applicationButton, IntConstants.GetFlag(91700));
                return;
            }
            MessageBox.Show("Report is not available in Demo Mode", "Demo Mode");
        }
        /// <summary>
        /// Event handler for the dated Gunsmith report. Unlike the undated handlers, it has no Demo
        /// Mode gate and asks for a date range before showing anything.
        /// </summary>
        private void OpenGunsmithDatedEllavan(object sender, EventArgs e)
        {
            SingletonHolder0852.Call(CurrentSession.Call());
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType() == typeof(ReportGSDatedEllavan))
                {
                    form.Activate();
                    return;
                }
            }
            // The report is constructed before the date dialog runs so that the chosen dates can
            // be written straight into its startDate and endDate fields. If the dialog asks to
            // close, this instance is never shown.
            ReportGSDatedEllavan report = new ReportGSDatedEllavan(Global._FullFFL, Global._StoreInfoDT, Global._UseDROS, StringResources.GetString(322966));
            report.MdiParent = this;
            report.WindowState = (FormWindowState)IntConstants.GetFlag(91704);
            bool closeForm;
            ReportDateDialog dialog = new ReportDateDialog();
            try
            {
                // ShowDialog blocks until the dialog closes. startDate, endDate and closeForm are
                // read after that and before the dialog is disposed.
                dialog.ShowDialog();
                report.startDate = dialog.startDate;
                report.endDate = dialog.endDate;
                closeForm = dialog.closeForm;
            }
            finally
            {
                // Disposing in the finally block releases the modal dialog whether or not the
                // field reads above complete.
                if (dialog != null) dialog.Dispose();
            }
            // When the dialog sets closeForm, the unshown report goes to
            // SingletonHolder0662.CallOn. The handler then returns without calling Show, Anchor or
            // the applicationButton flag.
            if (closeForm)
            {
                SingletonHolder0662.CallOn(report);
                return;
            }
            report.Show();
            // Singletons.Anchor.CallOn runs only after Show, here and in the AlveNia handlers. The
            // undated Gunsmith handlers never call it.
            Singletons.Anchor.CallOn(report);
            InstanceHolder0805.CallOn(applicationButton, IntConstants.GetFlag(91708));
        }
        /// <summary>
        /// This is the same flow as OpenGunsmithDatedEllavan with a different string resource. It
        /// reuses any open ReportGSDatedEllavan whatever that resource was.
        /// </summary>
        private void OpenGunsmithDatedEllavanAlt(object sender, EventArgs e)
        {
            SingletonHolder0852.Call(CurrentSession.Call());
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType() == typeof(ReportGSDatedEllavan))
                {
                    form.Activate();
                    return;
                }
            }
            ReportGSDatedEllavan report = new ReportGSDatedEllavan(Global._FullFFL, Global._StoreInfoDT, Global._UseDROS, StringResources.GetString(323177));
            report.MdiParent = this;
            report.WindowState = (FormWindowState)IntConstants.GetFlag(91712);
            bool closeForm;
            ReportDateDialog dialog = new ReportDateDialog();
            try
            {
                dialog.ShowDialog();
                report.startDate = dialog.startDate;
                report.endDate = dialog.endDate;
                closeForm = dialog.closeForm;
            }
            finally
            {
                if (dialog != null) dialog.Dispose();
            }
            if (closeForm)
            {
                SingletonHolder0662.CallOn(report);
                return;
            }
            report.Show();
            Singletons.Anchor.CallOn(report);
            InstanceHolder0805.CallOn(applicationButton, IntConstants.GetFlag(91716));
        }
        /// <summary>
        /// Repeats the dated flow with string resource 323190, the same id that OpenGunsmithEllavan
        /// passes to the undated report. Like the other dated handlers, it reuses any open
        /// ReportGSDatedEllavan.
        /// </summary>
        private void OpenGunsmithDatedEllavanRetry(object sender, EventArgs e)
        {
            SingletonHolder0852.Call(CurrentSession.Call());
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType() == typeof(ReportGSDatedEllavan))
                {
                    form.Activate();
                    return;
                }
            }
            ReportGSDatedEllavan report = new ReportGSDatedEllavan(Global._FullFFL, Global._StoreInfoDT, Global._UseDROS, StringResources.GetString(323190));
            report.MdiParent = this;
            report.WindowState = (FormWindowState)IntConstants.GetFlag(91720);
            bool closeForm;
            ReportDateDialog dialog = new ReportDateDialog();
            try
            {
                dialog.ShowDialog();
                report.startDate = dialog.startDate;
                report.endDate = dialog.endDate;
                closeForm = dialog.closeForm;
            }
            finally
            {
                if (dialog != null) dialog.Dispose();
            }
            if (closeForm)
            {
                SingletonHolder0662.CallOn(report);
                return;
            }
            report.Show();
            Singletons.Anchor.CallOn(report);
            InstanceHolder0805.CallOn(applicationButton, IntConstants.GetFlag(91724));
        }
        /// <summary>
        /// Opens the AlveNia report with no Demo Mode gate and no date dialog. Its constructor
        /// takes an extra false argument before the string resource.
        /// </summary>
        private void OpenAlveNiaEllavan(object sender, EventArgs e)
        {
            SingletonHolder0852.Call(CurrentSession.Call());
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType() == typeof(ReportSMEllavan))
                {
                    form.Activate();
                    return;
                }
            }
            // Uses string resource 322966, the same id that OpenGunsmithDatedEllavan uses.
            ReportSMEllavan report = new ReportSMEllavan(Global._FullFFL, Global._StoreInfoDT, Global._UseDROS, false, StringResources.GetString(322966));
            report.MdiParent = this;
            report.WindowState = (FormWindowState)IntConstants.GetFlag(91728);
            report.Show();
            Singletons.Anchor.CallOn(report);
            InstanceHolder0805.CallOn(applicationButton, IntConstants.GetFlag(91732));
        }
        /// <summary>
        /// This variant differs only in its string resource and flags, and it shares the single
        /// ReportSMEllavan window with OpenAlveNiaEllavan.
        /// </summary>
        private void OpenAlveNiaEllavanAlt(object sender, EventArgs e)
        {
            SingletonHolder0852.Call(CurrentSession.Call());
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType() == typeof(ReportSMEllavan))
                {
                    form.Activate();
                    return;
                }
            }
            ReportSMEllavan report = new ReportSMEllavan(Global._FullFFL, Global._StoreInfoDT, Global._UseDROS, false, StringResources.GetString(323177));
            report.MdiParent = this;
            report.WindowState = (FormWindowState)IntConstants.GetFlag(91736);
            report.Show();
            Singletons.Anchor.CallOn(report);
            InstanceHolder0805.CallOn(applicationButton, IntConstants.GetFlag(91740));
        }
    }
}

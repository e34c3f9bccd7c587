/*
 * Opens the report windows of the main ribbon form: a standard report, a dated report through
 * three handlers and a gunsmith report through two. Each handler clears
 * Variables.Instance.MkRecord_done_flag, and when Variables.Instance.Bs_Months is empty it only
 * shows a message. Otherwise an open form of the report's type is activated instead of opening
 * another. A new report is built from the Global values, made a maximized MDI child of this form
 * and shown, and applicationButton becomes visible. The dated handlers first ask for a date range
 * in a modal ReportDateDialog.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TelvoLio.Dispositions;
using TelvoLio.Standard;
using TelvoLio.StandardDated;
using TelvoLio.Gunsmith;
using System;
using System.Data;
using System.Linq;
using System.Media;
using TelvoLio.Seller;
using ComboBox = System.Windows.Forms.ComboBox;
using TextBox = System.Windows.Forms.TextBox;

namespace TelvoLio.Core.UI
{
    public partial class RibbonFormMain : RibbonForm
    {
        /// <summary>
        /// Opens the standard report, or brings an already open one to the front.
        /// </summary>
        private void OpenStandardEllavan(object sender, EventArgs e)
        {
            // The flag is cleared before the count check, so it is reset even when no report
            // opens.
            Variables.Instance.MkRecord_done_flag = false;
            // With an empty Bs_Months no form is searched for or created; the user only gets the
            // message below.
            if (Variables.Instance.Bs_Months.Count > 0)
            {
                // The loop body returns on its first pass, so it acts as an "if any open form
                // matches" test; with two matching forms only the first in OpenForms order is
                // activated.
                foreach (Form frmsendkeys in Application.OpenForms.Cast<Form>().Where(frmsendkeys => frmsendkeys.GetType() == typeof (ReportEllavan)))
                {
                    frmsendkeys.Activate();
                    return;
                }
                // The report is an MDI child shown maximized inside this window.
                var f24_1 = new ReportEllavan(Global._FullFFL, Global._StoreInfoDT, Global._UseDROS, false) {MdiParent = this, WindowState = FormWindowState.Maximized};
                f24_1.Show();
                // applicationButton is made visible only on this path, after a new report is
                // shown, not when an existing one is activated.
                applicationButton.Visible = true;
            }
            else
            {
                DialogResult result = MessageBox.Show("There are no summaries serialized until now. Please add items to inventory first", "No Items Found");
            }
        }

        /// <summary>
        /// Opens the dated report after asking for a date range; OpenDatedEllavan2 and
        /// OpenDatedEllavanSecondary run the same steps.
        /// </summary>
        private void OpenStandardDatedEllavan(object sender, EventArgs e)
        {
            Variables.Instance.MkRecord_done_flag = false;
            if (Variables.Instance.Bs_Months.Count > 0)
            {
                // The match is by form type only, so any open ReportDatedEllavan is brought
                // forward, whichever of the three dated procedures it was opened with.
                foreach (Form frmsendkeys in Application.OpenForms.Cast<Form>().Where(frmsendkeys => frmsendkeys.GetType() == typeof (ReportDatedEllavan)))
                {
                    frmsendkeys.Activate();
                    return;
                }
                // The report is created before the dialog is shown, so it exists even if the user
                // then backs out; in that case it is closed without ever being shown.
                var f24_2 = new ReportDatedEllavan(Global._FullFFL, Global._StoreInfoDT, Global._UseDROS, false);
                f24_2.MdiParent = this;
                f24_2.WindowState = FormWindowState.Maximized;
                // The using block disposes the dialog once its dates and closeForm flag have been
                // read.
                using (var f = new ReportDateDialog())
                {
                    // ShowDialog blocks until the dialog closes; its DialogResult is not used,
                    // only the dialog's own closeForm flag decides what happens next.
                    f.ShowDialog();
                    // Dates are copied whether or not the dialog asked to close, and before Show,
                    // so they are already set when the report's Load event runs.
                    f24_2.startDate = f.startDate;
                    f24_2.endDate = f.endDate;

                    if (f.closeForm)
                    {
                        // The report is closed without being shown, so nothing is displayed and
                        // applicationButton is left as it was.
                        f24_2.Close();
                    }
                    else
                    {
                        f24_2.Show();
                        applicationButton.Visible = true;
                    }
                }
            }
            else
            {
                DialogResult result = MessageBox.Show("There are no summaries serialized until now. Please add items to inventory first", "No Items Found")
;            }
        }

        /// <summary>
        /// Same steps as OpenStandardDatedEllavan: reuse any open dated report, otherwise ask for
        /// dates, then show or discard the new report.
        /// </summary>
        private void OpenDatedEllavan2(object sender, EventArgs e)
        {
            Variables.Instance.MkRecord_done_flag = false;
            if (Variables.Instance.Bs_Months.Count > 0)
            {
                foreach (Form frmsendkeys in Application.OpenForms.Cast<Form>().Where(frmsendkeys => frmsendkeys.GetType() == typeof (ReportDatedEllavan)))
                {
                    frmsendkeys.Activate();
                    return;
                }
                var f24_2 = new ReportDatedEllavan(Global._FullFFL, Global._StoreInfoDT, Global._UseDROS, false);
                f24_2.MdiParent = this;
                f24_2.WindowState = FormWindowState.Maximized;
                using (var f = new ReportDateDialog())
                {
                    f.ShowDialog();
                    f24_2.startDate = f.startDate;
                    f24_2.endDate = f.endDate;

                    if (f.closeForm)
                    {
                        f24_2.Close();
                    }
                    else
                    {
                        f24_2.Show();
                        applicationButton.Visible = true;
                    }
                }
            }
            else
            {
                DialogResult result = MessageBox.Show("There are no summaries serialized until now. Please add items to inventory first", "No Items Found");
            }
        }

        /// <summary>
        /// A third copy of the dated report opener with the same checks, dialog and outcomes.
        /// </summary>
        private void OpenDatedEllavanSecondary(object sender, EventArgs e)
        {
            Variables.Instance.MkRecord_done_flag = false;
            if (Variables.Instance.Bs_Months.Count > 0)
            {
                // The same type check as the other dated openers: an existing ReportDatedEllavan
                // of any procedure ends this call here.
                foreach (Form frmsendkeys in Application.OpenForms.Cast<Form>().Where(frmsendkeys => frmsendkeys.GetType() == typeof (ReportDatedEllavan)))
                {
                    frmsendkeys.Activate();
                    return;
                }
                var f24_2 = new ReportDatedEllavan(Global._FullFFL, Global._StoreInfoDT, Global._UseDROS, false);
                f24_2.MdiParent = this;
                f24_2.WindowState = FormWindowState.Maximized;
                using (var f = new ReportDateDialog())
                {
                    f.ShowDialog();
                    f24_2.startDate = f.startDate;
                    f24_2.endDate = f.endDate;

                    if (f.closeForm)
                    {
                        f24_2.Close();
                    }
                    else
                    {
                        f24_2.Show();
                        applicationButton.Visible = true;
                    }
                }
            }
            else
            {
                DialogResult result = MessageBox.Show("There are no summaries serialized until now. Please add items to inventory first", "No Items Found");
            }
        }

        /// <summary>
        /// Opens the gunsmith report, or activates an open one; its constructor takes three
        /// arguments, one fewer than the standard and dated reports.
        /// </summary>
        private void OpenGunsmithEllavan2(object sender, EventArgs e)
        {
            Variables.Instance.MkRecord_done_flag = false;
            if (Variables.Instance.Bs_Months.Count > 0)
            {
                // Both gunsmith openers check for ReportGSEllavan, so an open gunsmith report
                // blocks the other procedure from opening a second one.
                foreach (Form frmsendkeys in Application.OpenForms.Cast<Form>().Where(frmsendkeys => frmsendkeys.GetType() == typeof (ReportGSEllavan)))
                {
                    frmsendkeys.Activate();
                    return;
                }
                // No date dialog is shown for the gunsmith report.
                var f104 = new ReportGSEllavan(Global._FullFFL, Global._StoreInfoDT, Global._UseDROS);
                f104.MdiParent = this;
                f104.WindowState = FormWindowState.Maximized;
                f104.Show();
                applicationButton.Visible = true;
            }
            else
            {
                DialogResult result = MessageBox.Show("There are no summaries serialized until now. Please add items to inventory first", "No Items Found");
            }
        }

        /// <summary>
        /// Identical to OpenGunsmithEllavan2, so either handler leads to the same single gunsmith
        /// report window.
        /// </summary>
        private void OpenGunsmithEllavanAlt(object sender, EventArgs e)
        {
            Variables.Instance.MkRecord_done_flag = false;
            if (Variables.Instance.Bs_Months.Count > 0)
            {
                foreach (Form frmsendkeys in Application.OpenForms.Cast<Form>().Where(frmsendkeys => frmsendkeys.GetType() == typeof (ReportGSEllavan)))
                {
                    frmsendkeys.Activate();
                    return;
                }
                var f104 = new ReportGSEllavan(Global._FullFFL, Global._StoreInfoDT, Global._UseDROS);
                f104.MdiParent = this;
                f104.WindowState = FormWindowState.Maximized;
                f104.Show();
                // As in the other handlers, the button is shown only after a new report window
                // appears.
                applicationButton.Visible = true;
            }
            else
            {
                DialogResult result = MessageBox.Show("There are no summaries serialized until now. Please add items to inventory first", "No Items Found");
            }
        }
    }
}

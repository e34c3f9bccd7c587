/*
 * Opens or closes MDI child windows from the main ribbon form, one handler per menu entry, each
 * wired as an event handler with the (sender, EventArgs) signature. Every handler first calls
 * FixApps, then scans FFLMdi.MdiChildren for a window of its exact type: if one is found it is
 * closed and the handler returns, so each menu entry acts as an open/close toggle. Otherwise a new
 * window is created with this form as its MDI parent, shown in the normal state, and the
 * application menu is collapsed. The three ReportEllavan handlers also require Global._user_id
 * above 2.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TelvoLio.EllavanReports;
using TelvoLio.DBUpdate;
using TelvoLio.Dispositions;
using TelvoLio.NFA;
using TelvoLio.QBMappings;
using TelvoLio.Reports;
using TelvoLio.Standard;
using TelvoLio.Tools;

namespace TelvoLio.Core.UI
{
    /// <summary>
    /// Main UI
    /// </summary>
    public partial class RibbonFormMain : RibbonForm
    {
        /// <summary>
        /// Toggles the scrap manager window. It is the only handler here that passes an argument,
        /// the form's own user_id field, into the window it builds.
        /// </summary>
        private void OpenScrapManager(object sender, EventArgs e)
        {

            FixApps();

            foreach (Form f in FFLMdi.MdiChildren)
            {
                // GetType().Equals matches only the exact type, so a window of a derived type is
                // not found here. Only the first match is closed, and the early return stops the
                // handler from also opening a new one.
                if (f.GetType().Equals(typeof(TelvoLio.Scrap.ScrapManager)))
                {
                    f.Close();
                    return;
                }
            }
            TelvoLio.Scrap.ScrapManager ap = new TelvoLio.Scrap.ScrapManager(user_id);
            // MdiParent is set before Show so the window opens inside the main form rather than as
            // a separate top-level window.
            ap.MdiParent = this;
            ap.WindowState = FormWindowState.Normal;
            ap.Show();
            // Only the first three handlers call BringToFront after Show; the report handlers rely
            // on Show alone.
            ap.BringToFront();
            // The application menu is collapsed only when a window is opened; the close path
            // returns before reaching this line.
            applicationButton.Expanded = false;

        }

        /// <summary>
        /// Toggles the QuickBooks-style mappings window in the same way, with a parameterless
        /// constructor.
        /// </summary>
        void OpenQBMappings(object sender, EventArgs e)
        {

            FixApps();

            foreach (Form f in FFLMdi.MdiChildren)
            {
                if (f.GetType().Equals(typeof(TelvoLio.QBMappings.ManageQBMappings)))
                {
                    f.Close();
                    return;
                }
            }
            TelvoLio.QBMappings.ManageQBMappings ap = new QBMappings.ManageQBMappings();
            ap.MdiParent = this;
            ap.WindowState = FormWindowState.Normal;
            ap.Show();
            ap.BringToFront();
            applicationButton.Expanded = false;

        }

        /// <summary>
        /// Toggles the check-in/out tool, following the same find, close-or-open sequence.
        /// </summary>
        void OpenCheckInOut(object sender, EventArgs e)
        {

            FixApps();

            foreach (Form f in FFLMdi.MdiChildren)
            {
                if (f.GetType().Equals(typeof(TelvoLio.Tools.CheckInOut)))
                {
                    f.Close();
                    return;
                }
            }
            TelvoLio.Tools.CheckInOut ap = new TelvoLio.Tools.CheckInOut();
            ap.MdiParent = this;
            ap.WindowState = FormWindowState.Normal;
            ap.Show();
            ap.BringToFront();
            applicationButton.Expanded = false;

        }


        /// <summary>
        /// Toggles the inventory report. The sorted and interactive variants below search for their
        /// own types, so all three can be open at once.
        /// </summary>
        private void OpenReportInventory(object sender, EventArgs e)
        {
            FixApps();

            foreach (Form f in FFLMdi.MdiChildren)
            {
                if (f.GetType().Equals(typeof(TelvoLio.Reports.ReportInventory)))
                {
                    f.Close();
                    return;
                }
            }
            TelvoLio.Reports.ReportInventory ap = new TelvoLio.Reports.ReportInventory();
            ap.MdiParent = this;
            ap.WindowState = FormWindowState.Normal;
            ap.Show();
            applicationButton.Expanded = false;
        }

        private void OpenReportInventorySorted(object sender, EventArgs e)
        {
            FixApps();

            foreach (Form f in FFLMdi.MdiChildren)
            {
                if (f.GetType().Equals(typeof(TelvoLio.Reports.ReportInventorySorted)))
                {
                    f.Close();
                    return;
                }
            }
            TelvoLio.Reports.ReportInventorySorted ap = new TelvoLio.Reports.ReportInventorySorted();
            ap.MdiParent = this;
            ap.WindowState = FormWindowState.Normal;
            ap.Show();
            applicationButton.Expanded = false;

        }

        private void OpenInteractiveInventory(object sender, EventArgs e)
        {
            FixApps();

            foreach (Form f in FFLMdi.MdiChildren)
            {
                if (f.GetType().Equals(typeof(TelvoLio.Reports.InteractiveInventory)))
                {
                    f.Close();
                    return;
                }
            }
            TelvoLio.Reports.InteractiveInventory ap = new TelvoLio.Reports.InteractiveInventory();
            ap.MdiParent = this;
            ap.WindowState = FormWindowState.Normal;
            ap.Show();
            applicationButton.Expanded = false;
        }

        /// <summary>
        /// Toggles the bound-book report, but only for users whose Global._user_id is above 2.
        /// </summary>
        private void OpenEllavanReport2(object sender, EventArgs e)
        {
            FixApps();

            // The access check runs before the search loop, so a user at 2 or below can neither
            // open nor close the report from here. For example, _user_id 2 shows the message,
            // while 3 reaches the toggle.
            if (Global._user_id > 2)
            {


                foreach (Form f in FFLMdi.MdiChildren)
                {
                    // All three bound-book openers look for the same ReportEllavan type, so
                    // clicking any of them closes a bound book opened by another.
                    if (f.GetType().Equals(typeof(TelvoLio.Standard.ReportEllavan)))
                    {
                        f.Close();
                        return;
                    }
                }
                // All three bound-book openers pass identical arguments, so they show the same
                // report.
                TelvoLio.Standard.ReportEllavan ap = new TelvoLio.Standard.ReportEllavan(Global._FullFFL, Global._StoreInfoDT, Global._UseDROS, false);
                ap.MdiParent = this;
                ap.WindowState = FormWindowState.Normal;
                ap.Show();
                applicationButton.Expanded = false;
            }
            else
            {
                // The returned DialogResult is stored but never read; the box only informs the
                // user, and no window is opened.
                DialogResult result1 = MessageBox.Show("Claim your account for full LIVE access", "Access Denied");
            }
        }

        /// <summary>
        /// Same check and toggle as OpenEllavanReport2, bound to a different menu entry.
        /// </summary>
        private void OpenEllavanReportAlt(object sender, EventArgs e)
        {
            FixApps();

            if (Global._user_id > 2)
            {
                foreach (Form f in FFLMdi.MdiChildren)
                {
                    if (f.GetType().Equals(typeof(TelvoLio.Standard.ReportEllavan)))
                    {
                        f.Close();
                        return;
                    }
                }
                TelvoLio.Standard.ReportEllavan ap = new TelvoLio.Standard.ReportEllavan(Global._FullFFL, Global._StoreInfoDT, Global._UseDROS, false);
                ap.MdiParent = this;
                ap.WindowState = FormWindowState.Normal;
                ap.Show();
                applicationButton.Expanded = false;
            }
            else
            {
                MessageBox.Show("Claim your account for full LIVE access", "Access Denied");
            }
        }

        /// <summary>
        /// A third entry with the same check, constructor arguments and toggle, so it opens or
        /// closes the same window as the other two.
        /// </summary>
        private void OpenEllavanReportLast(object sender, EventArgs e)
        {
            FixApps();

            if (Global._user_id > 2)
            {
                foreach (Form f in FFLMdi.MdiChildren)
                {
                    if (f.GetType().Equals(typeof(TelvoLio.Standard.ReportEllavan)))
                    {
                        f.Close();
                        return;
                    }
                }
                TelvoLio.Standard.ReportEllavan ap = new TelvoLio.Standard.ReportEllavan(Global._FullFFL, Global._StoreInfoDT, Global._UseDROS, false);
                ap.MdiParent = this;
                ap.WindowState = FormWindowState.Normal;
                ap.Show();
                applicationButton.Expanded = false;
            }
            else
            {
                DialogResult result1 = MessageBox.Show("Claim your account for full LIVE access", "Access Denied");
            }
        }
    }
}

/*
 * Event handlers on the Welcome form open single-instance MDI child windows for dispositions,
 * inventory reports and admin database tools, and the file also holds a visibility toggle and
 * disposal. Each opener scans Application.OpenForms for a window of exactly its type and activates
 * that window instead of creating a second one. Otherwise it creates the form, gives it Welcome's
 * MdiParent, maximizes it and calls ShowForm. The disposition openers first check the parsed
 * DispositionLogLimit of selected, and the key handler shows DBTools only after an Authorize
 * dialog sets SecurityManager.AdminMode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TelvoLio.Dispositions;

namespace TelvoLio.Core.UI
{
    public partial class Welcome : OfficeForm
    {
        private void OpenDispositions(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // Only a parsed limit above zero opens the disposition window; zero, a negative value,
            // or whatever ToInt yields for text it cannot parse goes to the message box branch
            // instead.
            if (TelvoLio.Utility.Parsing.ToInt(selected.FastForwardInfo.DispositionLogLimit) > 0)
            {
                SetStatusMessage("You have sold more firearms than your software license supports.");

                // The same message goes both to Welcome and to an existing disposition window, so
                // the user sees it wherever focus lands.
                foreach (Form f in Application.OpenForms)
                {
                    // The comparison is by exact type, so an instance of a subclass of
                    // DisposeBaseForm is not reused and a new window would be created.
                    if (f.GetType() == typeof(DisposeBaseForm))
                    {
                        f.Activate();
                        ((DisposeBaseForm)f).SetStatusMessage("You have sold more firearms than your software license supports.");
                        return;
                    }
                }

                DisposeBaseForm ui = new DisposeBaseForm();
                // Using Welcome's own MdiParent makes the new window a sibling child in the same
                // MDI container rather than a child of Welcome.
                ui.MdiParent = this.MdiParent;
                ui.WindowState = FormWindowState.Maximized;
                // The gunsmith option is hidden only when the window is created; an activated
                // existing window keeps whatever state it already has.
                ui.radioButtonGunSmith.Visible = false;

                ui.ShowForm();
            }
            else
            {
                // The dialog result is stored but not read, so OK only closes the box.
                DialogResult registerDialog = MessageBox.Show("The software version expires soon.  Click on the OK button to register.", ApplicationAssembly.GetAssemblyInfo(ApplicationAssembly.AssemblyProperty.Title), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Identical to OpenDispositions except that it clears the status text on Welcome and on
        /// any reused window instead of setting the license message.
        /// </summary>
        private void OpenDispositionsQuick(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            if (TelvoLio.Utility.Parsing.ToInt(selected.FastForwardInfo.DispositionLogLimit) > 0)
            {
                SetStatusMessage("");

                foreach (Form f in Application.OpenForms)
                {
                    if (f.GetType() == typeof(DisposeBaseForm))
                    {
                        f.Activate();
                        ((DisposeBaseForm)f).SetStatusMessage("");
                        return;
                    }
                }

                DisposeBaseForm ui = new DisposeBaseForm();
                ui.MdiParent = this.MdiParent;
                ui.WindowState = FormWindowState.Maximized;
                ui.radioButtonGunSmith.Visible = false;

                ui.ShowForm();
            }
            else
            {
                DialogResult registerDialog = MessageBox.Show("The software version expires soon.  Click on the OK button to register.", ApplicationAssembly.GetAssemblyInfo(ApplicationAssembly.AssemblyProperty.Title), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void OpenReportInventory(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            foreach (Form f in Application.OpenForms)
            {
                if (f.GetType() == typeof(TelvoLio.Reports.ReportInventory))
                {
                    f.Activate();
                    return;
                }
            }

            TelvoLio.Reports.ReportInventory ui = new TelvoLio.Reports.ReportInventory();
            ui.MdiParent = this.MdiParent;
            ui.WindowState = FormWindowState.Maximized;

            ui.ShowForm();
        }

        private void OpenInteractiveInventory(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            foreach (Form f in Application.OpenForms)
            {
                if (f.GetType() == typeof(TelvoLio.Reports.InteractiveInventory))
                {
                    f.Activate();
                    return;
                }
            }

            TelvoLio.Reports.InteractiveInventory ui = new TelvoLio.Reports.InteractiveInventory("Searchs");
            ui.MdiParent = this.MdiParent;
            ui.WindowState = FormWindowState.Maximized;

            ui.ShowForm();
        }

        private void OpenSortedInventoryReport(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            foreach (Form f in Application.OpenForms)
            {
                if (f.GetType() == typeof(TelvoLio.Reports.ReportInventorySorted))
                {
                    f.Activate();
                    return;
                }
            }

            TelvoLio.Reports.ReportInventorySorted ui = new TelvoLio.Reports.ReportInventorySorted();
            ui.MdiParent = this.MdiParent;
            ui.WindowState = FormWindowState.Maximized;

            ui.ShowForm();
        }

        private void HandleAuthorizeKey(object sender, KeyEventArgs e)
        {
            // Keys.ToString lists modifier flags by name, so this matches any key event whose
            // KeyData text contains "Control", including the Control modifier.
            if (e.KeyData.ToString().Contains("Control"))
            {
                if (e.KeyValue == 120)
                {
                    // Admin mode is cleared before the dialog opens, so it stays false if the
                    // dialog fails before its result is copied back.
                    SecurityManager.AdminMode = false;

                    using (TelvoLio.Security.Authorize auth = new TelvoLio.Security.Authorize())
                    {
                        // The dialog is placed relative to the logo's screen position; for a logo
                        // at screen (900, 40) with width 300 it opens at (550, 110).
                        auth.Location = new Point(logoPicture.PointToScreen(Point.Empty).X + logoPicture.Width - 650, logoPicture.PointToScreen(Point.Empty).Y + 70);

                        DialogResult dr = auth.ShowDialog(this);
                        SecurityManager.AdminMode = auth.AdminMode;
                    }

                    if (!SecurityManager.AdminMode)
                    {
                        // Removing before adding leaves exactly one subscription, so repeated
                        // failed attempts never make the handler run more than once per key press.
                        this.KeyDown -= HandleAuthorizeKey;
                        this.KeyDown += HandleAuthorizeKey;
                    }
                    else
                    {
                        // DBTools opens at normal size and, unlike the report openers, without
                        // checking for an existing instance, so each successful authorization adds
                        // another window.
                        TelvoLio.Admin.DBTools ui = new TelvoLio.Admin.DBTools();
                        ui.MdiParent = this.MdiParent;
                        ui.WindowState = FormWindowState.Normal;

                        ui.ShowForm();
                    }
                }
            }
        }

        /// <summary>
        /// Shows or hides every panel, button and menu item in one call; calling it with no
        /// argument makes them visible.
        /// </summary>
        public void toggleRibbonBars(bool state = true)
        {
            panelCenter.Visible = state;
            panelEnterprise.Visible = state;
            panelMessage.Visible = state;
            panelFree.Visible = state;
            panelReports.Visible = state;
            buttonClose.Visible = state;
            panelAdmin.Visible = state;

            panelFooter.Visible = state;
            panelLite.Visible = state;
            panelMonthly.Visible = state;
            panelLeft.Visible = state;
            panelPremium.Visible = state;
            panelAnnual.Visible = state;
            buttonExit.Visible = state;

            itemDispositions.Visible = state;
            itemInventory.Visible = state;
            itemReports.Visible = state;
            itemSortedInventory.Visible = state;
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not when called with
            // disposing false.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
    }
}

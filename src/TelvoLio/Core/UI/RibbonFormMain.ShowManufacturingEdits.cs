/*
 * Opens the manufacturing, vendor, scrap, inventory and creation report windows as MDI children of
 * the main ribbon form, reusing a window that is already open. Each handler first passes the
 * current session to SingletonHolder0852, then scans Application.OpenForms. If a form of the
 * wanted type is found, it is handed to SelfHolder061.Call and the handler returns without
 * creating another. Otherwise the handler builds the form, makes this form its MdiParent, sets its
 * WindowState from an integer flag and shows it, then passes applicationButton and another flag to
 * InstanceHolder0805.Call.
 */
using System;
using System.Windows.Forms;
using Singletons;

namespace TelvoLio.Core.UI
{
    public partial class RibbonFormMain : DevComponents.DotNetBar.RibbonForm
    {
        /// <summary>
        /// The scan compares exact runtime types with GetType() ==, so a form derived from
        /// ManProcessEdit would not count as already open and a second window would be created.
        /// </summary>
        private void ShowManProcessEdit(object sender, EventArgs e)
        {
            SingletonHolder0852.Invoke(CurrentSession.Invoke());
            // Application.OpenForms lists every open form of the application, not only the MDI
            // children of this one, so an instance opened from elsewhere is also reused.
            foreach (Form f in Application.OpenForms)
            {
                if (f.GetType() == typeof(ManProcesses.ManProcessEdit))
                {
                    // The existing form is passed on, and the return skips construction, so a
                    // repeat click does not build a duplicate of an open window.
                    SelfHolder061.Call(f);
                    return;
                }
            }

            // The constructor's bool comes from a nonzero test on the flag: 0 gives false and any
            // other value gives true.
            ManProcesses.ManProcessEdit f2 = new ManProcesses.ManProcessEdit(IntConstants.GetFlag(92044) != 0);
            // MdiParent is set before Show so the form opens inside this window's MDI client area
            // rather than as a top-level window.
            f2.MdiParent = this;
            // WindowState is set before Show so the form first appears in that state.
            f2.WindowState = (FormWindowState)IntConstants.GetFlag(92048);
            f2.Show();
            // This call is reached only on the path that creates a new form; reusing an open form
            // returns before it.
            InstanceHolder0805.Call(applicationButton, IntConstants.GetFlag(92052));
        }

        private void ShowManEditFirearm(object sender, EventArgs e)
        {
            SingletonHolder0852.Invoke(CurrentSession.Invoke());
            foreach (Form f in Application.OpenForms)
            {
                if (f.GetType() == typeof(ManFirearmEdit.ManEditFirearm))
                {
                    SelfHolder061.Call(f);
                    return;
                }
            }

            // The three constructor arguments are fetched only when a new window is built, so a
            // reused window keeps the values it got when it was first created.
            ManFirearmEdit.ManEditFirearm f3 = new ManFirearmEdit.ManEditFirearm(Holder056.Invoke(), SelfHolder107.Invoke(), LeaHolder.Invoke());
            f3.MdiParent = this;
            f3.WindowState = (FormWindowState)IntConstants.GetFlag(92056);
            f3.Show();
            InstanceHolder0805.Call(applicationButton, IntConstants.GetFlag(92060));
        }

        private void ShowManSkuDescEdit(object sender, EventArgs e)
        {
            SingletonHolder0852.Invoke(CurrentSession.Invoke());
            foreach (Form f in Application.OpenForms)
            {
                if (f.GetType() == typeof(FireamEdit.ManSKUDescEdit))
                {
                    SelfHolder061.Call(f);
                    return;
                }
            }

            // Unlike the other screens here, this form's constructor takes no arguments.
            FireamEdit.ManSKUDescEdit f4 = new FireamEdit.ManSKUDescEdit();
            f4.MdiParent = this;
            f4.WindowState = (FormWindowState)IntConstants.GetFlag(92064);
            f4.Show();
            InstanceHolder0805.Call(applicationButton, IntConstants.GetFlag(92068));
        }

        private void ShowVendorEditForm(object sender, EventArgs e)
        {
            SingletonHolder0852.Invoke(CurrentSession.Invoke());
            foreach (Form f in Application.OpenForms)
            {
                if (f.GetType() == typeof(TelvoLio.Vendors.VendorEditForm))
                {
                    SelfHolder061.Call(f);
                    return;
                }
            }

            // Global._UserName is read when the form is built, so a reused vendor window keeps the
            // user name it was created with.
            Vendors.VendorEditForm f5 = new Vendors.VendorEditForm(Global._UserName, IntConstants.GetFlag(92076) != 0);
            f5.MdiParent = this;
            f5.WindowState = (FormWindowState)IntConstants.GetFlag(92080);
            f5.Show();
            InstanceHolder0805.Call(applicationButton, IntConstants.GetFlag(92084));
        }

        private void ShowFirearmScrap(object sender, EventArgs e)
        {
            SingletonHolder0852.Invoke(CurrentSession.Invoke());
            foreach (Form f in Application.OpenForms)
            {
                if (f.GetType() == typeof(ManScrap.FirearmScrap))
                {
                    SelfHolder061.Call(f);
                    return;
                }
            }

            ManScrap.FirearmScrap f6 = new ManScrap.FirearmScrap(Holder056.Invoke());
            f6.MdiParent = this;
            f6.WindowState = (FormWindowState)IntConstants.GetFlag(92088);
            f6.Show();
            InstanceHolder0805.Call(applicationButton, IntConstants.GetFlag(92092));
        }

        private void ShowReportInventory(object sender, EventArgs e)
        {
            SingletonHolder0852.Invoke(CurrentSession.Invoke());
            foreach (Form f in Application.OpenForms)
            {
                if (f.GetType() == typeof(ManInventory.ManReportInventory))
                {
                    SelfHolder061.Call(f);
                    return;
                }
            }

            ManInventory.ManReportInventory f7 = new ManInventory.ManReportInventory(SelfHolder110.Invoke());
            f7.MdiParent = this;
            f7.WindowState = (FormWindowState)IntConstants.GetFlag(92096);
            f7.Show();
            InstanceHolder0805.Call(applicationButton, IntConstants.GetFlag(92100));
        }

        private void ShowCreationReportOne(object sender, EventArgs e)
        {
            SingletonHolder0852.Invoke(CurrentSession.Invoke());
            foreach (Form f in Application.OpenForms)
            {
                // CreationBB is shared by all three creation reports, so the Tag set below tells
                // this report apart from the other two.
                if (f.GetType() == typeof(CreationReports.CreationBB) && "CreationReportOne".Equals(f.Tag))
                {
                    SelfHolder061.Call(f);
                    return;
                }
            }

            // The string resource id is the constructor argument that is distinct in each of the
            // three creation handlers (322966, 323177, 323190).
            CreationReports.CreationBB f8 = new CreationReports.CreationBB(IntConstants.GetFlag(92104) != 0, SelfHolder110.Invoke(), StringResources.GetString(322966));
            f8.MdiParent = this;
            // This Tag must match the literal tested in the scan above exactly; if only one of
            // them changes, every click opens a new copy of this report.
            f8.Tag = "CreationReportOne";
            f8.WindowState = (FormWindowState)IntConstants.GetFlag(92108);
            f8.Show();
            // Only the creation reports pass the new form to Singletons.Anchor.Call, and they do
            // so after Show.
            Singletons.Anchor.Call(f8);
            InstanceHolder0805.Call(applicationButton, IntConstants.GetFlag(92112));
        }

        private void ShowCreationReportTwo(object sender, EventArgs e)
        {
            SingletonHolder0852.Invoke(CurrentSession.Invoke());
            foreach (Form f in Application.OpenForms)
            {
                // CreationBB is shared by all three creation reports, so the Tag set below tells
                // this report apart from the other two.
                if (f.GetType() == typeof(CreationReports.CreationBB) && "CreationReportTwo".Equals(f.Tag))
                {
                    SelfHolder061.Call(f);
                    return;
                }
            }

            CreationReports.CreationBB f9 = new CreationReports.CreationBB(IntConstants.GetFlag(92116) != 0, SelfHolder110.Invoke(), StringResources.GetString(323177));
            f9.MdiParent = this;
            // The same rule as for the first report applies: this Tag and the scan literal must
            // stay identical.
            f9.Tag = "CreationReportTwo";
            f9.WindowState = (FormWindowState)IntConstants.GetFlag(92120);
            f9.Show();
            Singletons.Anchor.Call(f9);
            InstanceHolder0805.Call(applicationButton, IntConstants.GetFlag(92124));
        }

        private void ShowCreationReportThree(object sender, EventArgs e)
        {
            SingletonHolder0852.Invoke(CurrentSession.Invoke());
            foreach (Form f in Application.OpenForms)
            {
                // Same shared type as the other creation reports, so the Tag set below tells
                // this report apart from them.
                if (f.GetType() == typeof(CreationReports.CreationBB) && "CreationReportThree".Equals(f.Tag))
                {
                    SelfHolder061.Call(f);
                    return;
                }
            }

            CreationReports.CreationBB f10 = new CreationReports.CreationBB(IntConstants.GetFlag(92128) != 0, SelfHolder110.Invoke(), StringResources.GetString(323190));
            f10.MdiParent = this;
            // This Tag must equal the scan literal above, or this report is never found again and
            // is rebuilt on each click.
            f10.Tag = "CreationReportThree";
            f10.WindowState = (FormWindowState)IntConstants.GetFlag(92132);
            f10.Show();
            // Like the other two creation reports, this handler calls Anchor only on the path that
            // creates a new form.
            Singletons.Anchor.Call(f10);
            InstanceHolder0805.Call(applicationButton, IntConstants.GetFlag(92136));
        }
    }
}

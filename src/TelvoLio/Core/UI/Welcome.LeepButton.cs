/*
 * Opens the LEEP transfer form that matches the configured transfer type, or the Ellavan report
 * form, from the Welcome screen, and shows or hides two buttons based on a shared license
 * timestamp. Both click handlers first write the current time to Common.LicenseChecked and then
 * read the checked license value from the INI worker; a form opens only when that value is above
 * 99988. Every form is opened the same way: search Application.OpenForms for an instance of the
 * exact type, activate it if found, and otherwise create one as a maximized child of this form's
 * MDI parent. The EnabledChanged handlers read the same LicenseChecked field that the click
 * handlers write.
 */
using DevComponents.DotNetBar;
using TelvoLio.EllavanReports;
using TelvoLio.Core.Utility;
using TelvoLio.LEEP;
using TelvoLio.Standard;
using TelvoLio.Utility;
using System;
using System.Windows.Forms;

namespace TelvoLio.Core.UI
{
    public partial class Welcome : OfficeForm
    {
        /// <summary>
        /// Keeps at most one form per LEEP type open. The type returned by GetLEEPType decides
        /// which form class is searched for and created, and every branch returns as soon as a form
        /// is activated or shown.
        /// </summary>
        private void LEEP_Button_Click(object sender, EventArgs e)
        {
            // The stamp is written before the license check, so LicenseChecked becomes nonzero on
            // every click, even when the check below fails. The EnabledChanged handlers test only
            // whether it is nonzero.
            Common.LicenseChecked = System.DateTime.Now.Ticks;
            // The license value is converted to int before the comparison, so it must be numeric
            // and within Int32 range for Convert to succeed.
            if (Convert.ToInt32(Common.IniWorker.GetCheckedLicense()) > 99988)
            {

                string sLEEPType = GetLEEPType();

                // The cases compare against LEEPTransferType constants. A type that matches none
                // of them, including a null string, falls to the default branch and opens the
                // generic NICSForm.
                switch (sLEEPType)
                {
                    case LEEPTransferType.FL:
                        foreach (Form fm in Application.OpenForms)
                        {
                            // GetType() == typeof(...) matches the exact class only, so a form
                            // derived from NICSFormFL would not count as already open, and a
                            // second window would be created.
                            if (fm.GetType() == typeof(NICSFormFL))
                            {
                                fm.Activate();
                                return;     //Form is already open; bring it to the top
                            }
                        }

                        // The FL form is built without arguments, like the default NICSForm, while
                        // the other state forms receive CoreUtility.LEEP.
                        NICSFormFL ff = new NICSFormFL();
                        // Taking the Welcome form's own MdiParent makes the new form a sibling
                        // child in the same MDI container. If Welcome has no parent, this is null
                        // and the form opens as a top-level window.
                        ff.MdiParent = this.MdiParent;
                        ff.WindowState = FormWindowState.Maximized;
                        ff.Show();
                        return;

                    case LEEPTransferType.CO:
                        foreach (Form fm in Application.OpenForms)
                        {
                            if (fm.GetType() == typeof(NICSFormCO))
                            {
                                fm.Activate();
                                return;     //Form is already open; bring it to the top
                            }
                        }

                        NICSFormCO fc = new NICSFormCO(CoreUtility.LEEP);
                        fc.MdiParent = this.MdiParent;
                        fc.WindowState = FormWindowState.Maximized;
                        fc.Show();
                        return;

                    case LEEPTransferType.IL:
                        foreach (Form fm in Application.OpenForms)
                        {
                            if (fm.GetType() == typeof(NICSFormIL))
                            {
                                fm.Activate();
                                return;     //Form is already open; bring it to the top
                            }
                        }

                        NICSFormIL fi = new NICSFormIL(CoreUtility.LEEP);
                        fi.MdiParent = this.MdiParent;
                        fi.WindowState = FormWindowState.Maximized;
                        fi.Show();
                        return;

                    case LEEPTransferType.PA:
                        foreach (Form fm in Application.OpenForms)
                        {
                            if (fm.GetType() == typeof(NICSFormPA))
                            {
                                fm.Activate();
                                return;     //Form is already open; bring it to the top
                            }
                        }

                        NICSFormPA fp = new NICSFormPA(CoreUtility.LEEP);
                        fp.MdiParent = this.MdiParent;
                        fp.WindowState = FormWindowState.Maximized;
                        fp.Show();
                        return;

                    case LEEPTransferType.TN:
                        foreach (Form fm in Application.OpenForms)
                        {
                            if (fm.GetType() == typeof(NICSFormTN))
                            {
                                fm.Activate();
                                return;     //Form is already open; bring it to the top
                            }
                        }


                        NICSFormTN ft = new NICSFormTN(CoreUtility.LEEP);
                        ft.MdiParent = this.MdiParent;
                        ft.WindowState = FormWindowState.Maximized;
                        ft.Show();
                        return;

                    case LEEPTransferType.UT:

                        foreach (Form fm in Application.OpenForms)
                        {
                            if (fm.GetType() == typeof(NICSFormUT))
                            {

                                fm.Activate();
                                return;     //Form is already open; bring it to the top
                            }
                        }

                        NICSFormUT fu = new NICSFormUT(CoreUtility.LEEP);
                        fu.MdiParent = this.MdiParent;
                        fu.WindowState = FormWindowState.Maximized;
                        fu.Show();
                        return;

                    case LEEPTransferType.VA:
                        foreach (Form fm in Application.OpenForms)
                        {
                            if (fm.GetType() == typeof(NICSFormVA))
                            {
                                fm.Activate();
                                return;     //Form is already open; bring it to the top
                            }
                        }

                        NICSFormVA fv = new NICSFormVA( CoreUtility.LEEP );
                        fv.MdiParent = this.MdiParent;
                        fv.WindowState = FormWindowState.Maximized;
                        fv.Show();
                        return;

                    default:
                        foreach (Form fm in Application.OpenForms)
                        {
                            if (fm.GetType() == typeof(NICSForm))
                            {
                                fm.Activate();
                                return;     //Form is already open; bring it to the top
                            }
                        }

                        NICSForm f = new NICSForm();
                        f.MdiParent = this.MdiParent;
                        f.WindowState = FormWindowState.Maximized;
                        f.Show();
                        return;
                }

            }
            else
            {
                // Shown whenever the license value is 99988 or less; no form is opened and the
                // handler ends.
                DialogResult dialogResult = MessageBox.Show("You must complete the required fields.");
            }
            
        }

        private void LEEP_Button_EnabledChanged(object sender, EventArgs e)
        {
            // The button becomes visible once LicenseChecked holds a nonzero value, such as the
            // tick count the click handlers write. A zero value hides it.
            buttonExit.Visible = Common.LicenseChecked != 0;
        }

        private void Reports_Button_EnabledChanged(object sender, EventArgs e)
        {
            // Same rule as LEEP_Button_EnabledChanged, but it drives buttonClose. The value is
            // read only when this handler runs, so a later change to LicenseChecked does not
            // update the button by itself.
            buttonClose.Visible = Common.LicenseChecked != 0;
        }

        private void Reports_Button_Click(object sender, EventArgs e)
        {
            // Same stamp-then-check sequence as the LEEP handler. The threshold is repeated here,
            // so changing it means editing both handlers.
            Common.LicenseChecked = System.DateTime.Now.Ticks;
            if (Convert.ToInt32(Common.IniWorker.GetCheckedLicense()) > 99988)
            {
                // Only one report window is kept: an existing ReportEllavan is brought forward
                // instead of a second one being built.
                foreach (Form form in Application.OpenForms)
                {
                    if (form.GetType() == typeof(ReportEllavan))
                    {
                        form.Activate();
                        return; //Form is already open; bring it to the top
                    }
                }

                // The store's values are passed in when the form is created. A report that is
                // already open keeps the values it got then and is only brought forward.
                ReportEllavan frmReport = new ReportEllavan(Global._FullFFL, Global._StoreInfoDT, Global._UseDROS, false);
                // The report is placed under the same MDI parent as Welcome and maximized,
                // matching how the LEEP forms are opened.
                frmReport.MdiParent = this.MdiParent;
                frmReport.WindowState = FormWindowState.Maximized;
                frmReport.Show(); //Form was not already open; show it
                return;
            }
            else
            {
                DialogResult dialogResult = MessageBox.Show("You must complete the required fields.");
            }
        }
    }
}

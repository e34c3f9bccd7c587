/*
 * Two ribbon button handlers on the main form that open a module window. Each one first calls
 * User.Reload(), then checks the length of UserData.SubscribedModules, and shows a "Not
 * subscribed" message if that check fails. Otherwise it looks through Application.OpenForms for a
 * window of the target type. If it finds one, it activates that window and returns. If not, it
 * creates the window, centers it over this form, shows it and collapses applicationButton. The
 * LEEP handler picks one of eight NICSForm variants from the customer account type. The
 * waiting-state handler always opens StateHold.StateWaiting.
 */
#region

using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TelvoLio.Utility;
using System.Drawing.Design;
using TelvoLio.LEEP;
using TelvoLio.NFA;
using DevComponents.DotNetBar.SuperGrid;
using System.Data.SqlClient;
using DevComponents.AdvTree;
using System.ServiceProcess;
using Microsoft.SqlServer.Management.Smo;

#endregion

namespace TelvoLio.Core.UI
{
    public partial class RibbonFormMain : RibbonForm
    {
        /// <summary>
        /// Opens the NICS window that matches the customer's account type, keeping at most one open
        /// window per form type.
        /// </summary>
        private void btnLEEP_Click(object sender, EventArgs e)
        {
            User.Reload();

            // A length of 14 or less blocks access. For example, a length of 14 shows the message
            // and opens nothing, while 15 goes on to the switch.
            if (UserData.SubscribedModules.Length <= 14)
            {
                System.Windows.Forms.DialogResult iResult = MessageBox.Show("You do not have access to this module. Not subscribed.", "Sorry");
            }
            else
            {
                // The cases are exact, case-sensitive string matches. Any other string, including
                // a null return, falls through to the default case and opens the plain NICSForm.
                switch (VariousFunctions.getCustomerAccountType())
                {
                    case "Premium":
                        // GetType() == typeof(...) matches only that exact class, so an open
                        // window of a derived type would not count. The return ends the whole
                        // handler, so applicationButton is not collapsed when an existing window
                        // is reused.
                        foreach (Form f in Application.OpenForms)
                        {
                            if (f.GetType() == typeof(NICSFormFL))
                            {
                                f.Activate();
                                return;
                            }
                        }

                        // The Premium variant is built without user_id, while the other named
                        // account types pass it to their constructor.
                        var flForm = new NICSFormFL();
                        VariousFunctions.centerWindow(flForm, this);
                        flForm.Show();
                        // applicationButton is collapsed only after a new window has been shown.
                        // The reuse path above skips this step.
                        applicationButton.Expanded = false;
                        break;
                    case "Health Organization":
                        foreach (Form f in Application.OpenForms)
                        {
                            if (f.GetType() == typeof(NICSFormCO))
                            {
                                f.Activate();
                                return;
                            }
                        }

                        // Each remaining named case repeats the same check, create, center and
                        // show steps for its own form class and passes user_id in.
                        var coForm = new NICSFormCO(user_id);
                        VariousFunctions.centerWindow(coForm, this);
                        coForm.Show();
                        applicationButton.Expanded = false;
                        break;
                    case "Government Entity":
                        foreach (Form f in Application.OpenForms)
                        {
                            if (f.GetType() == typeof(NICSFormIL))
                            {
                                f.Activate();
                                return;
                            }
                        }

                        var ilForm = new NICSFormIL(user_id);
                        VariousFunctions.centerWindow(ilForm, this);
                        ilForm.Show();
                        applicationButton.Expanded = false;
                        break;
                    case "Commercial Vendor":
                        foreach (Form f in Application.OpenForms)
                        {
                            if (f.GetType() == typeof(NICSFormPA))
                            {
                                f.Activate();
                                return;
                            }
                        }

                        var paForm = new NICSFormPA(user_id);
                        VariousFunctions.centerWindow(paForm, this);
                        paForm.Show();
                        applicationButton.Expanded = false;
                        break;
                    case "Club/Association":
                        foreach (Form f in Application.OpenForms)
                        {
                            if (f.GetType() == typeof(NICSFormTN))
                            {
                                f.Activate();
                                return;
                            }
                        }

                        var tnForm = new NICSFormTN(user_id);
                        VariousFunctions.centerWindow(tnForm, this);
                        tnForm.Show();
                        applicationButton.Expanded = false;
                        break;
                    case "None":
                        foreach (Form f in Application.OpenForms)
                        {
                            if (f.GetType() == typeof(NICSFormUT))
                            {
                                f.Activate();
                                return;
                            }
                        }

                        var utForm = new NICSFormUT(user_id);
                        VariousFunctions.centerWindow(utForm, this);
                        utForm.Show();
                        applicationButton.Expanded = false;
                        break;
                    case "Law Enforcement":
                        foreach (Form f in Application.OpenForms)
                        {
                            if (f.GetType() == typeof(NICSFormVA))
                            {
                                f.Activate();
                                return;
                            }
                        }

                        var vaForm = new NICSFormVA(user_id);
                        VariousFunctions.centerWindow(vaForm, this);
                        vaForm.Show();
                        applicationButton.Expanded = false;
                        break;
                    // Reached for every account type string not listed above.
                    default:
                        foreach (Form f in Application.OpenForms)
                        {
                            if (f.GetType() == typeof(NICSForm))
                            {
                                f.Activate();
                                return;
                            }
                        }

                        // Like the Premium case, the fallback form takes no user_id.
                        var newForm = new NICSForm();
                        VariousFunctions.centerWindow(newForm, this);
                        newForm.Show();
                        applicationButton.Expanded = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Opens the waiting-state window under the same subscription check and single-instance
        /// rule as the LEEP button.
        /// </summary>
        private void btnWaitingState_Click(object sender, EventArgs e)
        {
            User.Reload();

            // Same length threshold as the LEEP handler: 14 or less shows the message instead of
            // opening the window.
            if (UserData.SubscribedModules.Length <= 14)
            {
                System.Windows.Forms.DialogResult iResult = MessageBox.Show("You do not have access to this module. Not subscribed.", "Sorry");
            }
            else
            {
                foreach (Form f in Application.OpenForms)
                {
                    // The exact type match on StateHold.StateWaiting means a second click
                    // activates the open window instead of creating another one.
                    if (f.GetType() == typeof(StateHold.StateWaiting))
                    {
                        f.Activate();
                        return;
                    }
                }

                var newForm = new StateHold.StateWaiting(user_id);
                VariousFunctions.centerWindow(newForm, this);
                // WindowState is set before Show, so the window first appears maximized. This
                // means the centering call just above affects only its restored position.
                newForm.WindowState = FormWindowState.Maximized;
                newForm.Show();
                // BringToFront runs after Show, so the new window is placed above the main form
                // once it is visible.
                newForm.BringToFront();
                applicationButton.Expanded = false;
            }
        }
    }
}

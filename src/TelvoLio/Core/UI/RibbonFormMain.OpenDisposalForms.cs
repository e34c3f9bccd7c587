/*
 * Handlers in the main ribbon form that open child MDI windows for disposition, lost-and-stolen,
 * seller and manual 4473 work, plus one that starts an external process. Each handler first passes
 * Singletons.CurrentSession.Invoke() to SingletonHolder0852. Most handlers then compare a computed
 * value against a per-handler flag, and if it passes they scan the forms from Singletons.Juniper
 * for one of the same type, reusing it if found. Otherwise they build a new child, set this form
 * as MdiParent, set its window state, and pass it to InstanceHolder109 and sometimes to Anchor.
 * Finally they call InstanceHolder0805 with applicationButton.
 */
#region using directives

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using DYMO.Label.Framework;
using TelvoLio.Dispositions;
using TelvoLio.Form4473;
using TelvoLio.Seller;
using TelvoLio.Utility;
using Microsoft.Reporting.WinForms;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using System;
using System.Data;
using System.Diagnostics;
using System.Security.Cryptography;
using System.ServiceProcess;
using System.Text;

#endregion

namespace TelvoLio.Core.UI
{
    public partial class RibbonFormMain : DevComponents.DotNetBar.RibbonForm
    {
        #region Variables

        /// <summary>
        /// Keeps at most one DisposeBaseForm child open: an existing one is passed to
        /// SelfHolder061, otherwise a new one is built and set up.
        /// </summary>
        private void OpenDisposeBaseForm(object sender, EventArgs e)
        {
            // Every handler in this form starts with this same call, before any check or form
            // lookup.
            Singletons.SingletonHolder0852.Invoke(Singletons.CurrentSession.Invoke());

            // The test is strictly greater than, so a value equal to the flag takes the else
            // branch and no form is opened.
            if (Singletons.InstanceHolder0583.Call(Singletons.InstanceHolder713.Call(Singletons.SelfHolder110.Invoke())) > Singletons.IntConstants.GetFlag(91224))
            {
                foreach (System.Windows.Forms.Form form in Singletons.Juniper.Invoke())
                {
                    // Exact GetType equality is used, so a form of a subclass of DisposeBaseForm
                    // does not count as already open.
                    if (form.GetType() == typeof(TelvoLio.Dispositions.DisposeBaseForm))
                    {
                        Singletons.SelfHolder061.Call(form);
                        // Returning here skips creating a second instance.
                        return;
                    }
                }

                DisposeBaseForm dispositionForm = Singletons.InstanceHolder1298.Invoke();
                dispositionForm.MdiParent = this;
                // The integer flag is cast straight to FormWindowState, so it has to hold a
                // defined member of that enum.
                dispositionForm.WindowState = (System.Windows.Forms.FormWindowState)Singletons.IntConstants.GetFlag(91228);
                Singletons.InstanceHolder109.Call(dispositionForm);
                Singletons.Anchor.Call(dispositionForm);
                Singletons.InstanceHolder0805.Call(applicationButton, Singletons.IntConstants.GetFlag(91232));
            }
            else
            {
                // This path returns a DialogResult built from two resource strings; the same pair
                // of keys is used in OpenLostAndStolenForm.
                System.Windows.Forms.DialogResult result = Singletons.SingletonHolder1375.Invoke(Singletons.StringResources.GetString(321327), Singletons.StringResources.GetString(205958));
            }
        }
        /// <summary>
        /// Same flow as OpenDisposeBaseForm, but with its own flag keys and without the Anchor call
        /// on the new form.
        /// </summary>
        private void OpenLostAndStolenForm(object sender, EventArgs e)
        {
            Singletons.SingletonHolder0852.Invoke(Singletons.CurrentSession.Invoke());

            if (Singletons.InstanceHolder0583.Call(Singletons.InstanceHolder713.Call(Singletons.SelfHolder110.Invoke())) > Singletons.IntConstants.GetFlag(91236))
            {
                foreach (System.Windows.Forms.Form form in Singletons.Juniper.Invoke())
                {
                    if (form.GetType() == typeof(LostandStolen))
                    {
                        Singletons.SelfHolder061.Call(form);
                        return;
                    }
                }

                LostandStolen dispositionform = Singletons.SingletonHolder0694.Invoke();
                dispositionform.MdiParent = this;
                dispositionform.WindowState = (System.Windows.Forms.FormWindowState)Singletons.IntConstants.GetFlag(91240);
                Singletons.InstanceHolder109.Call(dispositionform);
                Singletons.InstanceHolder0805.Call(applicationButton, Singletons.IntConstants.GetFlag(91244));
            }
            else
            {
                System.Windows.Forms.DialogResult result = Singletons.SingletonHolder1375.Invoke(Singletons.StringResources.GetString(321327), Singletons.StringResources.GetString(205958));
            }
        }
        /// <summary>
        /// Builds one value through a chain of nested calls on Jasper and three resource strings,
        /// and passes it to ProcessLauncher only when Holder025 returns true for it.
        /// </summary>
        private void LaunchProcess(object sender, EventArgs e)
        {
            Singletons.SingletonHolder0852.Invoke(Singletons.CurrentSession.Invoke());
            if (Singletons.Holder025.Invoke(Singletons.InstanceHolder10910.Invoke(Singletons.InstanceHolder1327.Call(Singletons.InstanceHolder0506.Call(Singletons.Jasper.Invoke()), Singletons.StringResources.GetString(313741), Singletons.StringResources.GetString(313760)), Singletons.StringResources.GetString(313783)))) {
                // The expression checked above is rebuilt in full here, so any change to one copy
                // has to be made to the other as well.
                Process process = Singletons.ProcessLauncher.Invoke(Singletons.InstanceHolder10910.Invoke(Singletons.InstanceHolder1327.Call(Singletons.InstanceHolder0506.Call(Singletons.Jasper.Invoke()), Singletons.StringResources.GetString(313741), Singletons.StringResources.GetString(313760)), Singletons.StringResources.GetString(313783)));
            }
        }
        /// <summary>
        /// Same flow as OpenDisposeBaseForm for F4473Seller, but the else branch uses resource key
        /// 321519 instead of 321327 for its first string.
        /// </summary>
        private void OpenF4473SellerForm(object sender, EventArgs e)
        {
            Singletons.SingletonHolder0852.Invoke(Singletons.CurrentSession.Invoke());

            if (Singletons.InstanceHolder0583.Call(Singletons.InstanceHolder713.Call(Singletons.SelfHolder110.Invoke())) > Singletons.IntConstants.GetFlag(91248))
            {
                foreach (System.Windows.Forms.Form form in Singletons.Juniper.Invoke())
                {
                    if (form.GetType() == typeof(TelvoLio.Seller.F4473Seller))
                    {
                        Singletons.SelfHolder061.Call(form);
                        return;
                    }
                }

                F4473Seller sellerForm = Singletons.InstanceHolder1043.Invoke();
                sellerForm.MdiParent = this;
                sellerForm.WindowState = (System.Windows.Forms.FormWindowState)Singletons.IntConstants.GetFlag(91252);
                Singletons.InstanceHolder109.Call(sellerForm);
                Singletons.Anchor.Call(sellerForm);
                Singletons.InstanceHolder0805.Call(applicationButton, Singletons.IntConstants.GetFlag(91256));
            }
            else
            {
                System.Windows.Forms.DialogResult result = Singletons.SingletonHolder1375.Invoke(Singletons.StringResources.GetString(321519), Singletons.StringResources.GetString(205958));
            }
        }
        /// <summary>
        /// Unlike the other form handlers, this one has no threshold check: after the
        /// existing-instance scan it always creates the form.
        /// </summary>
        private void OpenManual4473Form(object sender, EventArgs e)
        {
            Singletons.SingletonHolder0852.Invoke(Singletons.CurrentSession.Invoke());
            foreach (System.Windows.Forms.Form form in Singletons.Juniper.Invoke())
            {
                if (form.GetType() == typeof(TelvoLio.Form4473.Manual4473))
                {
                    Singletons.SelfHolder061.Call(form);
                    return;
                }
            }

            // The first argument is the same SelfHolder110 value that feeds the threshold check in
            // the other handlers.
            TelvoLio.Form4473.Manual4473 manualForm4473 = Singletons.SelfHolder111.Invoke(Singletons.SelfHolder110.Invoke(), Singletons.SingletonHolder0292.Invoke(), Singletons.Holder056.Invoke());
            manualForm4473.MdiParent = this;
            manualForm4473.WindowState = (System.Windows.Forms.FormWindowState)Singletons.IntConstants.GetFlag(91260);
            Singletons.InstanceHolder109.Call(manualForm4473);
            Singletons.Anchor.Call(manualForm4473);
            // Ends with the same applicationButton call as the other handlers, using its own flag
            // key.
            Singletons.InstanceHolder0805.Call(applicationButton, Singletons.IntConstants.GetFlag(91264));
        }

        #endregion
    }
}

/*
 * Decides what the Welcome form does at startup from the stored subscription, and opens the
 * import, acquire and seller child windows on request. DecideStartupPath reads the subscription,
 * compares its SERIAL with database.dblExpires and database.dblLaunch, may show an expired or
 * expires-today notice, and on every path writes the subscription back with a flag-derived
 * boolean. Each Open handler logs the user, checks the active-forms count against a threshold,
 * then focuses an open window of the exact form type or creates one under this form's MDI parent.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using TelvoLio.Utility;
using TelvoLio.License;
using TelvoLio;
using TelvoLio.FirearmImport;
using TelvoLio.Acquire;
using TelvoLio.Seller;
using Singletons;

namespace TelvoLio.Core.UI
{
    public partial class Welcome : OfficeForm
    {

        private void DecideStartupPath()
        {
            // The result is kept in a field, so later code on this form sees the same subscription
            // object.
            this.currentSubscription = clsSubscriptionMethods.SubscriptionRead();
            if (!Information.IsNothing(this.currentSubscription))
            {
                clsSubscriptionMethods.SubscriptionSetMetaData(this.currentSubscription);
                // SERIAL goes through Conversions.ToInteger each time it is compared, so a value
                // that cannot convert to an integer throws here rather than taking a branch.
                if (Conversions.ToInteger(this.currentSubscription.SERIAL) != IntConstants.GetFlag(99920))
                {
                    // Example: with SERIAL 10, dblExpires 12 or 10 enters this block, while
                    // dblExpires 9 falls through to ShowExpired.
                    if (database.dblExpires >= Conversions.ToInteger(this.currentSubscription.SERIAL))
                    {
                        // A launch value of zero takes this early path, ahead of the expires-today
                        // check.
                        if (database.dblLaunch == 0)
                        {
                            clsSubscriptionMethods.SubscriptionWrite(this.currentSubscription, IntConstants.GetFlag(99924) != 0);
                            this.Enabled = IntConstants.GetFlag(99928) != 0;
                            return;
                        }
                        // This check runs only once dblExpires >= SERIAL holds, so equality here
                        // means the expiry value matches SERIAL exactly; dblLaunch must also equal
                        // the flag value to show the notice.
                        if (database.dblExpires == Conversions.ToInteger(this.currentSubscription.SERIAL))
                        {
                            if (database.dblLaunch == IntConstants.GetFlag(99932))
                            {
                                database.ShowExpiresToday();
                                clsSubscriptionMethods.SubscriptionWrite(this.currentSubscription, IntConstants.GetFlag(99936) != 0);
                                return;
                            }
                        }
                        // Reached when dblLaunch is nonzero and either dblExpires is above SERIAL
                        // or the expires-today pair did not both match.
                        clsSubscriptionMethods.SubscriptionWrite(this.currentSubscription, IntConstants.GetFlag(99940) != 0);
                        this.Enabled = IntConstants.GetFlag(99944) != 0;
                        return;
                    }
                    database.ShowExpired();
                    clsSubscriptionMethods.SubscriptionWrite(this.currentSubscription, IntConstants.GetFlag(99948) != 0);
                    return;
                }
                clsSubscriptionMethods.SubscriptionWrite(this.currentSubscription, IntConstants.GetFlag(99952) != 0);
                return;
            }
            // Reached when no subscription was read, so the write receives the null field.
            clsSubscriptionMethods.SubscriptionWrite(this.currentSubscription, IntConstants.GetFlag(99956) != 0);
        }

        private void OnRefreshButtonState(object sender, EventArgs e)
        {
            // The button's state comes only from the flag lookup, whatever the sender or event.
            buttonRenew.Enabled = IntConstants.GetFlag(99960) != 0;
        }

        private void OpenFirearmImport(object sender, EventArgs e)
        {
            clsUtilityMethods.EventLogInsert(clsGlobalForms.UserId);
            // Below or at the threshold, no window is opened and a warning is shown instead.
            if (Conversions.ToInteger(clsFormsActiveMethods.FormsActiveCount()) > IntConstants.GetFlag(99964))
            {
                // The enumerator is walked by hand and disposed in the finally block, the same
                // cleanup a foreach would perform, even when the loop returns early.
                IEnumerator enumerator = Application.OpenForms.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        Form openForm = (Form)enumerator.Current;
                        // GetType equality matches only Import itself, not a subclass, so a
                        // derived form would not be reused.
                        if (openForm.GetType() == typeof(Import))
                        {
                            clsFormsActiveMethods.SetFocus(openForm);
                            return;
                        }
                    }
                }
                finally
                {
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                // The new window shares this form's MDI parent, so it opens as a sibling in the
                // same container.
                Import importTransfers = new Import
                {
                    MdiParent = this.MdiParent,
                    WindowState = (FormWindowState)IntConstants.GetFlag(99968)
                };
                importTransfers.Show();
            }
            else
            {
                clsMessages.WindowStopWarning(StringResources.GetString(383760));
            }
        }

        private void OpenAcquireForm(object sender, EventArgs e)
        {
            clsUtilityMethods.EventLogInsert(clsGlobalForms.UserId);
            if (Conversions.ToInteger(clsFormsActiveMethods.FormsActiveCount()) > IntConstants.GetFlag(99972))
            {
                IEnumerator enumerator = Application.OpenForms.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        Form openForm = (Form)enumerator.Current;
                        // Only an exact BaseForm instance is reused here.
                        if (openForm.GetType() == typeof(BaseForm))
                        {
                            clsFormsActiveMethods.SetFocus(openForm);
                            return;
                        }
                    }
                }
                finally
                {
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                BaseForm acquireForm = new BaseForm
                {
                    MdiParent = this.MdiParent,
                    WindowState = (FormWindowState)IntConstants.GetFlag(99976)
                };
                acquireForm.Show();
                // BringToFront after Show puts the new window above the other MDI children.
                acquireForm.BringToFront();
            }
            else
            {
                clsMessages.WindowStopWarning(StringResources.GetString(321135));
            }
        }

        private void OpenF4473Seller(object sender, EventArgs e)
        {
            clsUtilityMethods.EventLogInsert(clsGlobalForms.UserId);
            if (Conversions.ToInteger(clsFormsActiveMethods.FormsActiveCount()) > IntConstants.GetFlag(99980))
            {
                IEnumerator enumerator = Application.OpenForms.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        Form openForm = (Form)enumerator.Current;
                        if (openForm.GetType() == typeof(F4473Seller))
                        {
                            clsFormsActiveMethods.SetFocus(openForm);
                            return;
                        }
                    }
                }
                finally
                {
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                F4473Seller sellerForm = new F4473Seller
                {
                    MdiParent = this.MdiParent,
                    WindowState = (FormWindowState)IntConstants.GetFlag(99984)
                };
                sellerForm.Show();
                sellerForm.BringToFront();
            }
            else
            {
                // This handler uses a plain MessageBox with a caption, unlike the
                // WindowStopWarning used by the other two handlers.
                MessageBox.Show(StringResources.GetString(321519), StringResources.GetString(205958));
            }
        }
    }
}

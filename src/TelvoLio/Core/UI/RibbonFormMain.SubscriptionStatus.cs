/*
 * Shows the subscription status in the main ribbon form's second status label, ties the form's
 * visibility to the license, and opens the integration and backup windows. CheckLicense2 builds a
 * status string from localized resource fragments and subscription fields. It then shows a modal
 * splash screen, stores whether the user answered Yes in Result, and sets Visible from IsLicensed
 * and IsActive. When the subscription is not licensed, it runs a modal renewal dialog, reloads the
 * subscription, rebuilds the status text and calls CheckLicense. The two window handlers open
 * maximized modeless forms and disable applicationButton.
 */
using TelvoLio.Utility;
using System;
using System.Windows.Forms;
using TelvoLio.License;
using TelvoLio.Notifications;
using DevComponents.DotNetBar;
using Singletons;
using TelvoLio.Properties;

namespace TelvoLio.Core.UI {
    public partial class RibbonFormMain : RibbonForm {

        #region ButtonEvents

        /// <summary>
        /// Opens a new integration window on every call without looking for an open one; Show
        /// returns at once because the form is modeless, and applicationButton is left disabled
        /// afterwards.
        /// </summary>
        private void OpenIntegrationForm(object sender, System.EventArgs e) {
            TelvoLio.UI.Integration form = new TelvoLio.UI.Integration();
            form.WindowState = System.Windows.Forms.FormWindowState.Maximized;

            form.Show();
            form.BringToFront();
            this.applicationButton.Enabled = false;
        }

        /// <summary>
        /// Picks one of three status texts (renewal required, zero remaining days, or days
        /// remaining), and makes the same choice again after a renewal attempt.
        /// </summary>
        private void CheckLicense2()
        {
            int days;
            // Check Subscription
            if (subscription.RenewalRequired())
            {
                // The day figure is RemainingDays minus the server day, raised to at least 180:
                // for example, 200 remaining on server day 50 gives 150, which becomes 180.
                days = subscription.RemainingDays - dataAccess.ServerDay;
                days = days < 180 ? 180 : days;
                statusLabel2.Text = StringResources.GetString(320454) + subscription.LicensedDays.ToString() + StringResources.GetString(320525) + days.ToString();

                // The splash is modal, and the using block disposes it once ShowDialog returns.
                using (SplashScreen formSplash = new SplashScreen())
                {
                    formSplash.labelRegisteredOwner.Text = subscription.GetStatus();

                    DialogResult formResult = formSplash.ShowDialog();

                    // Only a Yes answer sets Result to true; closing the splash any other way sets
                    // it to false.
                    Result = formResult == DialogResult.Yes;
                }
            }
            else
            {
                // With zero days left, the text gives the owner, the license start and the
                // licensed days, but no remaining count or day figure.
                if (subscription.RemainingDays == 0)
                {
                    // LicenseStart is converted to a DateTime and back to text, so its format
                    // follows the current culture.
                    statusLabel2.Text = string.Concat(new string[] {
                        StringResources.GetString(320572),
                        RegisteredOwner,
                        StringResources.GetString(320603),
                        Convert.ToString(Convert.ToDateTime(Settings.Default.LicenseStart)),
                        StringResources.GetString(320684),
                        subscription.LicensedDays.ToString(),
                        StringResources.GetString(320723)
                    });
                }
                else
                {
                    days = subscription.RemainingDays - dataAccess.ServerDay;
                    days = days < 180 ? 180 : days;
                    statusLabel2.Text = string.Concat(new string[] {
                        StringResources.GetString(320572),
                        RegisteredOwner,
                        StringResources.GetString(320788),
                        subscription.RemainingDays.ToString(),
                        StringResources.GetString(320827),
                        Convert.ToString(Convert.ToDateTime(Settings.Default.LicenseStart)),
                        StringResources.GetString(320684),
                        subscription.LicensedDays.ToString(),
                        StringResources.GetString(320525),
                        days.ToString()
                    });
                }

                using (SplashScreen formSplash = new SplashScreen())
                {
                    formSplash.labelRegisteredOwner.Text = RegisteredOwner;
                    formSplash.labelRegisteredCompany.Text = RegisteredCompany;
                    DialogResult formResult = formSplash.ShowDialog();

                    Result = formResult == DialogResult.Yes;
                }
            }

            // The form is shown only when the subscription is both licensed and active; a licensed
            // but inactive subscription keeps it hidden.
            isLicensed = subscription.IsLicensed;
            this.Visible = isLicensed && subscription.IsActive;

            if (!isLicensed)
            {
                // The renewal dialog's result is not read; instead, Subscription.Get reloads the
                // subscription so that changes made in the dialog are seen.
                using (RenewSubscription form = new RenewSubscription())
                {
                    form.ShowDialog();
                    subscription = Subscription.Get();
                    isLicensed = subscription.IsLicensed;
                    this.Visible = isLicensed && subscription.IsActive;

                    if (subscription.RenewalRequired())
                    {
                        days = subscription.RemainingDays - dataAccess.ServerDay;
                        days = days < 180 ? 180 : days;
                        statusLabel2.Text = StringResources.GetString(320454) + subscription.LicensedDays.ToString() + StringResources.GetString(320525) + days.ToString();
                    }
                    else if (subscription.RemainingDays == 0)
                    {
                        // In this branch the owner slot holds subscription.GetStatus() rather than
                        // RegisteredOwner.
                        statusLabel2.Text = string.Concat(new string[] {
                            StringResources.GetString(320572),
                            subscription.GetStatus(),
                            StringResources.GetString(320603),
                            Convert.ToString(Convert.ToDateTime(Settings.Default.LicenseStart)),
                            StringResources.GetString(320684),
                            subscription.LicensedDays.ToString(),
                            StringResources.GetString(320723)
                        });
                    }
                    else
                    {
                        days = subscription.RemainingDays - dataAccess.ServerDay;
                        days = days < 180 ? 180 : days;
                        statusLabel2.Text = string.Concat(new string[] {
                            StringResources.GetString(320572),
                            subscription.GetStatus(),
                            StringResources.GetString(320788),
                            subscription.RemainingDays.ToString(),
                            StringResources.GetString(320827),
                            Convert.ToString(Convert.ToDateTime(Settings.Default.LicenseStart)),
                            StringResources.GetString(320852),
                            subscription.LicensedDays.ToString(),
                            StringResources.GetString(320525),
                            days.ToString()
                        });
                    }
                }

                // Visibility is recomputed after CheckLicense, so the form's final state follows
                // the subscription as it stands after that call.
                CheckLicense();
                this.Visible = isLicensed && subscription.IsActive;
            }
        }

        #endregion

        private void OnBackupRequested(object sender, System.EventArgs e) {
            // The backup switch is read from the database on each request, so a change to it
            // applies on the next request.
            if (!Global._BackupServiceSwitch)
                return;

            // Matching on the exact type keeps a single backup window, and a repeat request
            // focuses the open one instead of creating another.
            foreach (var form in Application.OpenForms) {
                if (((Form)form).GetType() == typeof(TelvoLio.Notifications.BackupService)) {
                    ((Form)form).Focus();
                    return;
                }
            }

            TelvoLio.Notifications.BackupService formLogin = new TelvoLio.Notifications.BackupService();
            // Making the main form the owner keeps the backup window above it and closes the
            // backup window when the main form closes.
            formLogin.Owner = this;
            formLogin.WindowState = System.Windows.Forms.FormWindowState.Maximized;

            formLogin.Show();
            formLogin.BringToFront();
            // applicationButton is disabled only when a new window is created, not when an open
            // one is focused.
            applicationButton.Enabled = false;
        }
    }
}

/*
 * Runs the main form's license check and the UI steps that follow from it. CheckLicense fills the
 * shared subscription field through Subscription.Find. It then picks a branch from the
 * subscription's validity, its Licensed value and the dealer and user record counts, and writes
 * the subscription to the registry with a flag chosen for that branch. In some branches it also
 * calls SaveLicenseRecord when Subscription.IsWCFAuthenticated is true. BuildTaskDialog reads the
 * same field, so it needs CheckLicense to have run first, and the other members set labels, size
 * the ribbon bars, run the closing-time workers in turn and show a help form.
 */
using TelvoLio.License;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TelvoLio.WebHelp;
using Singletons;

namespace TelvoLio.Core.UI
{
    /// <summary>
    /// Main Application UI Window
    /// </summary>
    public partial class RibbonFormMain : RibbonForm
    {
        /// <summary>
        /// Gets the dialog information for the license problem dialog.
        /// </summary>
        /// <returns>Returns the dialog information for the license problem dialog.</returns>
        private TaskDialogInfo BuildTaskDialog()
        {
            eTaskDialogButton disableLicenseDialog = eTaskDialogButton.Ok;
            // The body text uses markup tags for bold and italic, and it ends with
            // subscription.Licensed shown as the last error.
            var tdi = new TaskDialogInfo
            {
                Title = "License Problem",
                TaskDialogIcon = (eTaskDialogIcon) Enum.Parse(typeof(eTaskDialogIcon), "Error"),
                Header = StringResources.GetString(314267),
                FooterText = StringResources.GetString(314310),
                DialogButtons = disableLicenseDialog,
                DialogColor = (eTaskDialogBackgroundColor) Enum.Parse(typeof(eTaskDialogBackgroundColor), "Red"),
                FooterImage = TelvoLio.Properties.Resources.LicenseFooter,
                Text = @"<b>Access to FFL Tools is Restricted and we are unable to read your license.</b>"
                       +
                       "\r\nPlease contact technical support if this problem persists. " +
                       "\r\n\r\n<i>Last Error: " + subscription.Licensed.ToString() + "</i>"
            };
            return tdi;
        }

        /// <summary>
        /// Finds the subscription and checks it against the stored records.
        /// </summary>
        private void CheckLicense()
        {
            // This assigns the form-wide field that BuildTaskDialog and SaveLicenseRecord read
            // later.
            subscription = Subscription.Find();

            if (!subscription.IsValid)
            {
                // An invalid subscription is invalidated and the owner fields are set before the
                // branches below choose which registry flag to save with.
                subscription.Invalidate();
                RegisteredOwner = subscription.Email;
                RegisteredCompany = "License is Invalid";

                // If Licensed equals this flag constant, the record counts are skipped and the
                // else branch saves the subscription, then may store an activation record.
                if (subscription.Licensed != IntConstants.GetFlag(88888))
                {
                    // Licensed is compared as a count here. For example, with Licensed at 3 and 3
                    // or more dealer records this branch runs, while 2 dealer records send it to
                    // the else branch, which resets the app version.
                    if (dataAccess.CountDealerRecords() >= subscription.Licensed)
                    {
                        // With no user records, the subscription is saved and the method returns
                        // without an activation record.
                        if (dataAccess.CountUserRecords() == 0)
                        {
                            subscription.SaveToRegistry(IntConstants.GetFlag(88892) != 0);
                            return;
                        }

                        // The dealer records are counted again. Only an exact match with Licensed,
                        // together with the flag number of user records, takes the branch that may
                        // store an activation record.
                        if (dataAccess.CountDealerRecords() == subscription.Licensed &&
                            dataAccess.CountUserRecords() == IntConstants.GetFlag(88896))
                        {
                            dataAccess.HasLicenseRecord();
                            subscription.SaveToRegistry(IntConstants.GetFlag(88900) != 0);
                            if (Subscription.IsWCFAuthenticated)
                                SaveLicenseRecord();
                        }
                        else
                        {
                            subscription.SaveToRegistry(IntConstants.GetFlag(88904) != 0);
                        }
                    }
                    else
                    {
                        // There are fewer dealer records than Licensed, so the app version is
                        // reset before the save.
                        dataAccess.ResetAppVersion();
                        subscription.SaveToRegistry(IntConstants.GetFlag(88908) != 0);
                        if (Subscription.IsWCFAuthenticated)
                            SaveLicenseRecord();
                    }
                }
                else
                {
                    subscription.SaveToRegistry(IntConstants.GetFlag(88912) != 0);
                    if (Subscription.IsWCFAuthenticated)
                        SaveLicenseRecord();
                }
            }
            else
            {
                // A valid subscription is saved directly, with no record counts and no activation
                // record.
                subscription.SaveToRegistry(IntConstants.GetFlag(88916) != 0);
            }
        }

        /// <summary>
        /// Stores the license activation record.
        /// </summary>
        private void SaveLicenseRecord()
        {
            // A registered subscription returns at once, so only unregistered ones reach the
            // lookup and save.
            if (subscription.IsRegistered) return;

            // Any exception from the lookup or the save is caught and discarded, so the caller
            // goes on and is never told of the failure.
            try
            {
                // This looks up existing rows by the subscription Id and Environment.MachineName.
                DataTable vRow = Loader.GetTable(StringResources.GetString(314833), subscription.Id,
                    IntConstants.GetFlag(88920), Environment.MachineName, "");

                // If a row exists, only its timestamp column is overwritten, with the local time
                // formatted in the current culture, and the first row is saved.
                if (vRow.Rows.Count > 0)
                {
                    vRow.TableName = StringResources.GetString(315145);
                    vRow.Rows[0][StringResources.GetString(315182)] = DateTime.Now.ToString();
                    // Because AcceptChanges runs first, the row state is Unchanged when
                    // Loader.SaveRow receives it.
                    vRow.AcceptChanges();
                    Loader.SaveRow(vRow.Rows[0], StringResources.GetString(315205));
                }
                else
                {
                    // Otherwise an empty table is fetched, and a new row is filled with the
                    // subscription Id, the Windows user name and the current time.
                    DataTable newTable = Loader.GetTable(StringResources.GetString(315220),
                        IntConstants.GetFlag(88936), IntConstants.GetFlag(88940), "", "");
                    newTable.TableName = StringResources.GetString(315145);
                    DataRow newRow = newTable.NewRow();
                    // NewRow only creates a detached row, and InsertAt attaches it at index 0 so
                    // the indexers below can reach it.
                    newTable.Rows.InsertAt(newRow, 0);
                    newTable.Rows[0][StringResources.GetString(235786)] = subscription.Id;
                    newTable.Rows[0][StringResources.GetString(315386)] = Environment.UserName;
                    newTable.Rows[0][StringResources.GetString(315182)] = DateTime.Now.ToString();
                    newTable.AcceptChanges();
                    Loader.SaveTable(newTable);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Updates the status label.
        /// </summary>
        private void UpdateStatusLabel()
        {
            // Text and visibility come from static Subscription members, not from the form's
            // subscription field.
            StatusLabel.Text = Subscription.StatusText;
            StatusLabel.Visible = Subscription.ShowStatus;
        }

        /// <summary>
        /// Updates the support button.
        /// </summary>
        private void UpdateSupportButton()
        {
            SupportButton.Text = Subscription.SupportText;
            SupportButton.Visible = Subscription.ShowSupport;
        }

        /// <summary>
        /// Sizes the ribbon bars to the visible buttons.
        /// </summary>
        private void ApplyRibbonLayout()
        {
            // This counts the visible optional buttons, which gives a value from 0 to 3.
            int colVisible = 0;
            colVisible = SmallSizeButton.Visible ? colVisible + 1 : colVisible;
            colVisible = MediumSizeButton.Visible ? colVisible + 1 : colVisible;
            colVisible = FourthStatusButton.Visible ? colVisible + 1 : colVisible;

            // The width grows by 95 pixels for each visible button, from 177 to 367, and the bar
            // is 399 wide when none is visible. For example, two visible buttons give 272 by 86.
            switch (colVisible)
            {
                case 0:
                    TopRibbonBar.Size = new Size(399, 86);
                    break;
                case 1:
                    TopRibbonBar.Size = new Size(177, 86);
                    break;
                case 2:
                    TopRibbonBar.Size = new Size(272, 86);
                    break;
                case 3:
                    TopRibbonBar.Size = new Size(367, 86);
                    break;
            }

            // The secondary bar is 185 wide without ExtraButton and 98 wide when ExtraButton is
            // visible.
            int rowVisible = ExtraButton.Visible ? 1 : 0;
            switch (rowVisible)
            {
                case 0:
                    SecondaryRibbonBar.Size = new Size(185, 86);
                    break;
                case 1:
                    SecondaryRibbonBar.Size = new Size(98, 86);
                    break;
            }
        }

        #region Events

        private void HandleFormClosing(object sender, EventArgs e)
        {
            // The activation timer is cleared first on every close path.
            ClearActivationTimer();

            // If Result is false or IsAvailableDueToNotWorking returns false, the dealer form is
            // shown and the application exits. Otherwise the workers run.
            if (!Result || !Subscription.IsAvailableDueToNotWorking())
            {
                ShowDealerForm();
                System.Windows.Forms.Application.Exit();
            }
            else
            {
                CheckTimer.Stop();
                if (Subscription.IsWCFAuthenticated)
                {
                    // The workers run one after another in this order: secondary, primary,
                    // tertiary, quaternary, then cleanup. Each starts if idle, and a DoEvents loop
                    // keeps pumping messages until its IsBusy turns false, which holds the closing
                    // handler until the worker finishes.
                    if (BackgroundWorkerSecondary.IsBusy == false)
                    {
                        BackgroundWorkerSecondary.RunWorkerAsync();
                    }
                    while (BackgroundWorkerSecondary.IsBusy)
                    {
                        try
                        {
                            // An exception raised by a handler during DoEvents is discarded, so
                            // the wait loop keeps going.
                            System.Windows.Forms.Application.DoEvents();
                        }
                        catch { }
                    }

                    if (BackgroundWorkerPrimary.IsBusy == false)
                    {
                        BackgroundWorkerPrimary.RunWorkerAsync();
                    }
                    while (BackgroundWorkerPrimary.IsBusy)
                    {
                        try
                        {
                            System.Windows.Forms.Application.DoEvents();
                        }
                        catch { }
                    }

                    if (BackgroundWorkerTertiary.IsBusy == false)
                    {
                        BackgroundWorkerTertiary.RunWorkerAsync();
                    }
                    while (BackgroundWorkerTertiary.IsBusy)
                    {
                        try
                        {
                            System.Windows.Forms.Application.DoEvents();
                        }
                        catch { }
                    }

                    if (BackgroundWorkerQuaternary.IsBusy == false)
                    {
                        BackgroundWorkerQuaternary.RunWorkerAsync();
                    }
                    while (BackgroundWorkerQuaternary.IsBusy)
                    {
                        try
                        {
                            System.Windows.Forms.Application.DoEvents();
                        }
                        catch { }
                    }

                    if (CleanupWorker.IsBusy == false)
                    {
                        // CleanupWorker receives a boolean argument derived from a flag constant.
                        CleanupWorker.RunWorkerAsync(IntConstants.GetFlag(89040) != 0);
                    }
                    while (CleanupWorker.IsBusy)
                    {
                        try
                        {
                            System.Windows.Forms.Application.DoEvents();
                        }
                        catch { }
                    }
                }
            }

            // Bounds are recorded on every path, including after Application.Exit has been called.
            DisplayBounds = this.Bounds;
        }

        private void HandleHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            HelpForm help = new HelpForm();
            // The open forms are searched for one whose Name matches the help form name, so an
            // open help window is reused in place of the fresh instance.
            IEnumerator forms = System.Windows.Forms.Application.OpenForms.GetEnumerator();
            try
            {
                while (forms.MoveNext())
                {
                    Form form = (Form)forms.Current;
                    if (string.Equals(form.Name, StringResources.GetString(185294)))
                    {
                        help = form as HelpForm;
                        break;
                    }
                }
            }
            finally
            {
                // The enumerator is disposed if it implements IDisposable, as a foreach loop would
                // do.
                IDisposable disposable = forms as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }

            // The topic is set before showing. Restoring the Normal state, then bringing the
            // window to the front, activating it and focusing it brings up a minimized or hidden
            // window.
            help.HelpTopic = StringResources.GetString(315405);
            help.Show();
            help.WindowState = FormWindowState.Normal;
            help.BringToFront();
            help.Activate();
            help.Focus();
        }

        #endregion
    }
}

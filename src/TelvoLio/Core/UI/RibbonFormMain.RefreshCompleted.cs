/*
 * Handles the end of a background status refresh on the main ribbon form. Progress reports from
 * the worker set the update message in the status bar. On completion the handler checks for
 * updates, refreshes the connection, backup, version and mode indicators, and then fills up to
 * four status buttons from the VisitCount value in the first row of ResultTable. Each button's Tag
 * holds a numeric threshold that is replaced with MENU_HIDE once the count exceeds it.
 * StatusUpdating is cleared last, after any failure in these steps has been swallowed.
 */
using DevComponents.DotNetBar;
using TelvoLio.Utility;
using System;
using System.ComponentModel;
using System.Windows.Forms;

#pragma warning disable 1591

namespace TelvoLio.Core.UI
{
    public partial class RibbonFormMain : RibbonForm
    {
        void OnProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressPercentage carries a message code here, not a percentage: 0, 1 and 2 pick a
            // status text, and any other value leaves the label unchanged.
            switch (e.ProgressPercentage)
            {
                case 0: //show update software
                    statusLabel.Text = "Update software now!";
                    break;

                case 1: //update no longer needed
                    statusLabel.Text = string.Empty;
                    break;
                case 2:
                    statusLabel.Text = "Update available!";
                    break;
            }
        }

        void OnStatusRefreshCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            try
            {
                CheckForUpdates();
                UpdateStatusItems();

                // The column count limits the loop, and i picks the button case. i steps by
                // PROGRESS_UPDATE_INCREMENT, so that constant decides which cases run; an index
                // above 3 matches no case and changes nothing.
                int i = 0;

                while (i < ResultTable.Columns.Count)
                {
                    // imax stays 0 when the Tag is empty or not an integer, because the parse
                    // error is swallowed, so any positive count then exceeds it. For example, with
                    // Tag "5" a count of 7 sets the Tag to MENU_HIDE, while a count of 3 leaves
                    // "5" in place.
                    int imax = 0;
                    int iStart = 0;
                    switch (i)
                    {
                        case 0:
                            try
                            {
                                if (!Utilities.IsNullOrEmpty(FirstStatusButton.Tag))
                                {
                                    imax = int.Parse(FirstStatusButton.Tag.ToString());
                                }
                            }
                            catch { }

                            // This parse throws if ResultTable has no rows or the value is not an
                            // integer. The outer catch then abandons all remaining buttons, and
                            // StatusUpdating is still cleared.
                            iStart = int.Parse(ResultTable.Rows[0]["VisitCount"].ToString());

                            // A zero count blanks the text but leaves ForeColor as it was, so the
                            // colour only changes when a count is shown.
                            if (iStart == 0)
                            {
                                FirstStatusButton.Text = "";
                            }
                            else
                            {
                                FirstStatusButton.Text = ResultTable.Rows[0]["VisitCount"].ToString();
                                FirstStatusButton.ForeColor = GetStatusColor(iStart);
                            }

                            if (iStart > imax)
                            {
                                FirstStatusButton.Tag = Constants.MENU_HIDE;
                            }

                            break;
                        case 1:
                            try
                            {
                                if (!Utilities.IsNullOrEmpty(SecondStatusButton.Tag))
                                {
                                    imax = int.Parse(SecondStatusButton.Tag.ToString());
                                }
                            }
                            catch { }

                            iStart = int.Parse(ResultTable.Rows[0]["VisitCount"].ToString());

                            if (iStart == 0)
                            {
                                SecondStatusButton.Text = "";
                            }
                            else
                            {
                                SecondStatusButton.Text = ResultTable.Rows[0]["VisitCount"].ToString();
                                SecondStatusButton.ForeColor = GetStatusColor(iStart);
                            }

                            if (iStart > imax)
                            {
                                SecondStatusButton.Tag = Constants.MENU_HIDE;
                            }

                            break;
           
                        case 2:
                            try
                            {
                                if (!Utilities.IsNullOrEmpty(ThirdStatusButton.Tag))
                                {
                                    imax = int.Parse(ThirdStatusButton.Tag.ToString());
                                }
                            }
                            catch { }

                            iStart = int.Parse(ResultTable.Rows[0]["VisitCount"].ToString());

                            if (iStart == 0)
                            {
                                ThirdStatusButton.Text = "";
                            }
                            else
                            {
                                ThirdStatusButton.Text = ResultTable.Rows[0]["VisitCount"].ToString();
                                ThirdStatusButton.ForeColor = GetStatusColor(iStart);
                            }

                            if (iStart > imax)
                            {
                                ThirdStatusButton.Tag = Constants.MENU_HIDE;
                            }

                            break;
                        case 3:
                            // When isRBHUninstalled is set, the fourth button is skipped entirely:
                            // its text, colour and Tag all keep their previous values.
                            if (InstallationSetting.isRBHUninstalled)
                            {
                                break;
                            }

                            try
                            {
                                if (!Utilities.IsNullOrEmpty(FourthStatusButton.Tag))
                                {
                                    imax = int.Parse(FourthStatusButton.Tag.ToString());
                                }
                            }
                            catch { }

                            iStart = int.Parse(ResultTable.Rows[0]["VisitCount"].ToString());

                            if (iStart == 0)
                            {
                                FourthStatusButton.Text = "";
                            }
                            else
                            {
                                FourthStatusButton.Text = ResultTable.Rows[0]["VisitCount"].ToString();
                                FourthStatusButton.ForeColor = GetStatusColor(iStart);
                            }

                            if (iStart > imax)
                            {
                                FourthStatusButton.Tag = Constants.MENU_HIDE;
                            }

                            break;
                    }

                    i += Constants.PROGRESS_UPDATE_INCREMENT;

                }
            }
            catch { }


            // This sits after the outer catch, so the flag is cleared even when CheckForUpdates,
            // UpdateStatusItems or a button update throws.
            StatusUpdating = false;

         }

        /// <summary>
        /// Called inside the completion handler's try block, so any exception raised here skips the
        /// button updates that follow.
        /// </summary>
        private void UpdateStatusItems()
        {
            // The connection and connection status items are shown only when
            // CheckInternetConnection returns true. The bullet below is black when connected and
            // red otherwise.
            ConnectionItem.Visible = Utilities.CheckInternetConnection();
            ConnectionStatusItem.Visible = Utilities.CheckInternetConnection();

            if (Utilities.CheckInternetConnection())
            {
                statusLabel2.Image = Resources.bullet_black;
            }
            else
            {
                statusLabel2.Image = Resources.bullet_red;
            }

            // The last backup date is stored as a string and converted here. A value that cannot
            // be converted throws, and the exception ends the whole refresh.
            DateTime lastBackup = Convert.ToDateTime(dataAccess.SelectAString("LastBackupDate").ToString());
            DateTime now = DateTime.Now;

            // A backup counts as stale when it is more than seven days before the current time.
            // For example, if it is now the 10th at noon, a backup on the 2nd shows DBNotBackedUp
            // and one on the 4th shows DBBackedUp.
            if (lastBackup < now.AddDays(-7))
            {
                ExpiryItem.Image = Resources.DBNotBackedUp;
            }
            else
            {
                ExpiryItem.Image = Resources.DBBackedUp;
            }

            VersionLabel.Text = Application.ProductVersion;

            // The mode image is set only in support mode; outside it, the item keeps whatever
            // image it had.
            if (InstallationSetting.IsSupportMode())
            {
                ModeItem.Image = ShowDetailedStatus ? Resources.bullet_yellow : Resources.bullet_black;
            }

            // Lays out the ribbon again so that the visibility, image and text changes made above
            // take effect.
            MainRibbon.RecalcLayout();
        }

    }
}
#pragma warning restore 1591

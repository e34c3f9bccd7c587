/*
 * Refreshes local data on a BackgroundWorker and reports its progress to the ribbon's status area.
 * OnRefreshDoWork runs only when online and when at least one accountTimer interval has passed
 * since the last load. It then copies a fixed sequence of tables through DataQueryBuilder into
 * databaseConnection and reports numbered steps 0–17, which OnRefreshProgressChanged maps to
 * status text and ModeItem visibility. ShowDetailedStatus is the shared flag: the worker writes it
 * before returning, and OnRefreshCompleted then saves it as a user setting and uses it to pick
 * ModeItem's image. RefreshStatus sets the timer interval and can start the worker.
 */
using TelvoLio.Utility;
using DevComponents.DotNetBar;
using Singletons;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace TelvoLio.Core.UI
{
    public partial class RibbonFormMain : RibbonForm
    {
        /// <summary>
        /// Refreshes the local data.
        /// </summary>
        private void OnRefreshDoWork(object sender, DoWorkEventArgs e)
        {
            // The handler relies on being attached to a BackgroundWorker that has
            // WorkerReportsProgress enabled, because ReportProgress throws
            // InvalidOperationException otherwise.
            BackgroundWorker worker = sender as BackgroundWorker;
            DataQueryBuilder queryBuilder = new DataQueryBuilder();

            try
            {
                // The connection is set before the online check, so it is set on every run,
                // including offline and skipped ones.
                Common.SetConnection(queryBuilder.GetConnectionString());

                if (CommonFunctions.IsOnline())
                {
                    // Example: with an interval of 3,600,000 ms and a last load 20 minutes ago, ts
                    // is 1,200,000 ms, which is below the interval, so the run skips and reports
                    // step 17. A negative ts also counts as below the interval and skips.
                    TimeSpan ts = Day2Day.StoreTime() - TelvoLio.Properties.Settings.Default.LastNewsLoadedDateTime;
                    //if less than the timer interval, skip the refresh because it's not needed.
                    if (ts.TotalMilliseconds < accountTimer.Interval)
                    {
                        ShowDetailedStatus = false;
                        worker.ReportProgress(17);
                    }
                    else
                    {
                        // The store time is written before any table is copied, so a run that
                        // throws partway through has already recorded it.
                        DateTime storeTime = Day2Day.StoreTime();
                        CommonFunctions.SetLocalSetting(databaseConnection, StringResources.GetString(110195), storeTime.ToString(), "");
                        worker.ReportProgress(0);
                        queryBuilder.CopyTable(StringResources.GetString(323449), 0, "");
                        worker.ReportProgress(1);
                        queryBuilder.CopyTable(StringResources.GetString(323593), 0, "");
                        worker.ReportProgress(2);
                        queryBuilder.CopyTable(StringResources.GetString(323753), 0, "");

                        // Unlike the plain copies, this table is fetched, given the
                        // resource-string name, and then passed to UpdateTable against the local
                        // connection.
                        DataTable dataTable = queryBuilder.GetDataTable(StringResources.GetString(323885), false, 0, 0, "", "", "");
                        dataTable.TableName = StringResources.GetString(323990);
                        CommonFunctions.UpdateTable(databaseConnection, dataTable);
                        worker.ReportProgress(3);
                        queryBuilder.CopyTable(StringResources.GetString(324009), 0, "");

                        dataTable = queryBuilder.GetDataTable(StringResources.GetString(324124), false, 0, 0, "", "", "");
                        dataTable.TableName = StringResources.GetString(324221);
                        // Category and CategoryShort must exist in the fetched table. If either is
                        // missing, the row indexer throws, the catch block runs, and step 15 is
                        // reported.
                        foreach (DataRow row in dataTable.Rows)
                        {
                            row["Category"] = DBNull.Value;
                            row["CategoryShort"] = DBNull.Value;
                        }
                        // AcceptChanges runs after the columns are nulled, so every row reaches
                        // UpdateTable in the Unchanged state and already holds the null values.
                        dataTable.AcceptChanges();
                        CommonFunctions.UpdateTable(databaseConnection, dataTable);
                        worker.ReportProgress(4);
                        queryBuilder.CopyTable(StringResources.GetString(324298), 0, "");
                        worker.ReportProgress(5);
                        queryBuilder.CopyTable(StringResources.GetString(324454), 0, "");
                        worker.ReportProgress(6);
                        queryBuilder.CopyTable(StringResources.GetString(324608), 0, "");
                        worker.ReportProgress(7);
                        queryBuilder.CopyTable(StringResources.GetString(324762), 0, "");
                        worker.ReportProgress(8);
                        queryBuilder.CopyTable(StringResources.GetString(324916), 0, "");
                        worker.ReportProgress(9);
                        queryBuilder.CopyTable(StringResources.GetString(325062), 0, "");
                        worker.ReportProgress(10);
                        queryBuilder.CopyTable(StringResources.GetString(325204), 0, "");

                        dataTable = queryBuilder.GetDataTable(StringResources.GetString(325400), false, 0, 0, "", "", "");
                        dataTable.TableName = StringResources.GetString(325479);
                        CommonFunctions.UpdateTable(databaseConnection, dataTable);
                        worker.ReportProgress(11);
                        // This is the only copy in the sequence that passes a non-empty third
                        // argument.
                        queryBuilder.CopyTable(StringResources.GetString(325530), 0, StringResources.GetString(325668));
                        worker.ReportProgress(12);
                        queryBuilder.CopyTable(StringResources.GetString(325673), 0, "");
                        worker.ReportProgress(13);
                        queryBuilder.CopyTable(StringResources.GetString(325760), 0, "");
                        worker.ReportProgress(14);
                        Common.UpdMessageSettings(databaseConnection);
                        worker.ReportProgress(15);
                        // ShowDetailedStatus becomes true only when every step up to here
                        // succeeds; the skip, offline and failure paths all leave it false.
                        ShowDetailedStatus = true;
                    }
                }
                else
                {
                    // Step 16 is reported before the flag is cleared. Both happen on the worker
                    // thread, and the completion handler only reads the flag after DoWork has
                    // returned.
                    worker.ReportProgress(16);
                    ShowDetailedStatus = false;
                }
            }
            catch (Exception ex)
            {
                // The exception is written only to the console. Step 15 is then reported so that
                // the UI returns to its idle state just as it does after a successful run.
                Console.WriteLine(ex);
                ShowDetailedStatus = false;
                worker.ReportProgress(15);
            }
        }

        /// <summary>
        /// Processes the refreshWorker's current progress to show.
        /// </summary>
        private void OnRefreshProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The label is enabled on every report, and steps 15 and 16 disable it again in their
            // branches below.
            statusLabel.Enabled = true;
            switch (e.ProgressPercentage)
            {
                case 0:
                    // ModeItem is hidden from step 0 until step 15 or 16 shows it again. A run
                    // that fails also reports step 15; a run that skips through step 17 does not
                    // show it here.
                    ModeItem.Visible = false;
                    statusLabel.Text = "Refreshing local data";
                    break;
                case 1:
                    statusLabel.Text = "Loading messages...";
                    break;
                case 2:
                    statusLabel.Text = "Loading categories...";
                    break;
                case 3:
                    statusLabel.Text = "Loading acquisitions...";
                    break;
                case 4:
                    statusLabel.Text = "Loading dispositions...";
                    break;
                case 5:
                    statusLabel.Text = "Loading types...";
                    break;
                case 6:
                    statusLabel.Text = "Loading caliber...";
                    break;
                case 7:
                    statusLabel.Text = "Loading magazine patterns...";
                    break;
                case 8:
                    statusLabel.Text = "Loading concealment...";
                    break;
                case 9:
                    statusLabel.Text = "Loading message settings...";
                    break;
                case 10:
                    statusLabel.Text = "Loading print forms...";
                    break;
                case 11:
                    statusLabel.Text = StringResources.GetString(326482);
                    break;
                case 12:
                    statusLabel.Text = StringResources.GetString(326529);
                    break;
                case 13:
                    statusLabel.Text = StringResources.GetString(326570);
                    break;
                case 14:
                    statusLabel.Text = StringResources.GetString(326603);
                    break;
                case 15:
                    ModeItem.Visible = true;
                    // Step 15 is used both for success and for failure, so the label is simply
                    // cleared without saying which one happened.
                    statusLabel.Text = string.Empty;
                    statusLabel.Enabled = false;
                    break;
                case 16:
                    ModeItem.Visible = true;
                    statusLabel.Text = "Refreshing local data (Offline)";
                    statusLabel.Enabled = false;
                    break;
                case 17:
                    // Step 17 changes only the text: the label stays enabled and ModeItem's
                    // visibility is left as it was.
                    statusLabel.Text = StringResources.GetString(326709);
                    break;
            }
        }

        /// <summary>
        /// Refreshing local data complete
        /// </summary>
        private void OnRefreshCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after DoWork has finished, whether the refresh succeeded, skipped, failed or
            // was offline.
            isPrinting = false;
            // The flag is stored as the text produced by bool.ToString, that is "True" or "False".
            dataAccess.UpdateUserSetting(Common.UserId, "UpdMessages", ShowDetailedStatus.ToString());
            DevComponents.DotNetBar.ButtonItem btn = ModeItem;
            System.Drawing.Bitmap image;
            // The image shows no news available unless a full refresh set ShowDetailedStatus to
            // true.
            if (!ShowDetailedStatus)
            {
                image = TelvoLio.Properties.Resources.nonewsavailable;
            }
            else
            {
                image = TelvoLio.Properties.Resources.newsavailable;
            }
            btn.Image = image;
        }

        /// <summary>
        /// Refresh button was pressed.
        /// </summary>
        private void OnRefreshClick2(object sender, EventArgs e)
        {
            // Passing false restarts the timer and reloads the unread flag, but the worker is not
            // run from this click.
            RefreshStatus(startRefresh: false);
        }

        private void RefreshStatus(bool startRefresh = true)
        {
            // The flag is reset first, so an empty global property leaves it false.
            CommonFunctions.HasUnreadMessages = false;
            string globalProperty = dataAccess.GetGlobalProperty("UpdMessages", string.Empty, convert: false);
            if (globalProperty != string.Empty)
            {
                CommonFunctions.HasUnreadMessages = globalProperty.ToBool();
            }
            if (CommonFunctions.UserSettings.CheckForUpdates)
            {
                // Example: NewsCheckMinutes of 15 gives 900,000 ms. A value of 0 or less falls
                // back to 3,600,000 ms, which is one hour.
                accountTimer.Interval = CommonFunctions.UserSettings.NewsCheckMinutes > 0 ? 60000 * CommonFunctions.UserSettings.NewsCheckMinutes : 3600000;
                Console.WriteLine(StringResources.GetString(326779), accountTimer.Interval);
                accountTimer.Enabled = true;
                accountTimer.Start();
                // The worker starts only when update checks are enabled and startRefresh is true.
                if (startRefresh)
                {
                    refreshWorker.RunWorkerAsync();
                }
            }

            ModeItem.Enabled = CommonFunctions.UserSettings.CheckForUpdates;
            // The image is reset to the no-news state on every call. OnRefreshCompleted can switch
            // it to the news image after a later successful refresh.
            ModeItem.Image = TelvoLio.Properties.Resources.nonewsavailable;
        }
    }
}

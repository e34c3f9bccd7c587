/*
 * Runs the start-up subscription check on a BackgroundWorker and drives a small frame animation
 * for the main ribbon form. BackgroundWorker_DoWork takes one of three paths: a recent cached
 * check, a server pass that calls a stored procedure, checks a list of telvolio_client tables and
 * synchronizes the schema, or an offline fallback. Along the way it reports fixed progress
 * numbers, which BackgroundWorker_ProgressChanged turns into status text on the form.
 * BackgroundWorker_RunWorkerCompleted then records the resulting flag and picks the status image.
 * The animation methods share a frame array, a frame index and a remaining-loop count, and
 * SetAnimationClip must run before StartAnimation.
 */
using DevComponents.DotNetBar;
using TelvoLio;
using TelvoLio.Core.Utility;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace TelvoLio
{
    public partial class RibbonFormMain : RibbonForm
    {
        /// <summary>
        /// This runs on a worker thread, so it only sets c817cc4f2d058207bf5253a97fdf4a2bb and
        /// calls ReportProgress, and it leaves all control changes to the two handlers below.
        /// </summary>
        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The as-cast yields null if sender is not a BackgroundWorker, and the ReportProgress
            // calls would then throw into the catch below.
            BackgroundWorker backgroundWorker = sender as BackgroundWorker;
            TelvoLio.Core.Utility.Task task = new TelvoLio.Core.Utility.Task();
            try
            {
                // When no connection is found, the server pass is skipped and 42 is reported,
                // which ProgressChanged shows as the server-unavailable text.
                if (task.TestNetworkConnectivity())
                {
                    // Time since TelvoLioLicense.CheckDate is compared in milliseconds. With an
                    // Interval of 60000 and 30 seconds elapsed, the server checks are skipped and
                    // only ValidateUser.Code decides the flag.
                    if ((DateTime.Now - TelvoLioLicense.CheckDate).TotalMilliseconds < ce8ec3f9ea3735125210b9feed6e0b25d.Interval)
                    {
                        c817cc4f2d058207bf5253a97fdf4a2bb = (ValidateUser.Code != 0);
                        backgroundWorker.ReportProgress(25);
                    }
                    else
                    {
                        // Each table check is followed by the next number from 26 to 38, so the
                        // label advances one step per table. ProgressChanged subtracts 25, so 27
                        // becomes case 2.
                        DBConnect dBConnect = ce98824cd79d42847df5d7d7393235a3c;
                        string text_ = "GetSubscriptionEndDateExcludingAdminDomains";
                        DateTime dateTime = DateTime.Now;
                        c817cc4f2d058207bf5253a97fdf4a2bb = dBConnect.ExecuteBooleanProcedure(text_, ref dateTime, "");
                        backgroundWorker.ReportProgress(26);
                        task.ChecktableStructure("telvolio_client", "admin_user_info");
                        backgroundWorker.ReportProgress(27);
                        task.ChecktableStructure("telvolio_client", "admin_user_info__history");
                        backgroundWorker.ReportProgress(28);
                        task.ChecktableStructure("telvolio_client", "admin_user_info_log");
                        backgroundWorker.ReportProgress(29);
                        task.ChecktableStructure("telvolio_client", "backgroundcheck");
                        backgroundWorker.ReportProgress(30);
                        task.ChecktableStructure("telvolio_client", "billing_plan");
                        backgroundWorker.ReportProgress(31);
                        task.ChecktableStructure("telvolio_client", "citypolicejurisdiction");
                        backgroundWorker.ReportProgress(32);
                        task.ChecktableStructure("telvolio_client", "dbsetting");
                        backgroundWorker.ReportProgress(33);
                        task.ChecktableStructure("telvolio_client", "dispositions");
                        backgroundWorker.ReportProgress(34);
                        task.ChecktableStructure("telvolio_client", "firearms");
                        backgroundWorker.ReportProgress(35);
                        task.ChecktableStructure("telvolio_client", "form4473");
                        backgroundWorker.ReportProgress(36);
                        task.ChecktableStructure("telvolio_client", "header");
                        backgroundWorker.ReportProgress(37);
                        task.ChecktableStructure("telvolio_client", "main");
                        backgroundWorker.ReportProgress(38);
                        // The report of 41 after the schema sync becomes case 16, which shows the
                        // backup-completed text and hides the label again in the same call.
                        MySQLInformationSchema.SynchronizeSchema(ce98824cd79d42847df5d7d7393235a3c);
                        backgroundWorker.ReportProgress(41);
                        c817cc4f2d058207bf5253a97fdf4a2bb = (ValidateUser.Code != 0);
                    }
                }
                else
                {
                    // Reports before setting the flag, unlike the cached path, which sets the flag
                    // first.
                    backgroundWorker.ReportProgress(42);
                    c817cc4f2d058207bf5253a97fdf4a2bb = (ValidateUser.Code != 0);
                }
            }
            catch
            {
                // An exception from the connectivity test, the procedure, a table check or a
                // ReportProgress call lands here instead of reaching RunWorkerCompleted as an
                // error, and the flag falls back to ValidateUser.Code.
                c817cc4f2d058207bf5253a97fdf4a2bb = (ValidateUser.Code != 0);
            }
        }
        private void BackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The label is shown on every report. Cases 15 and 16 hide it again before the method
            // returns, so for them it ends up hidden.
            cf5414c64156e9f2d565b5f21d8719968.Visible = true;
            int percentProgress = e.ProgressPercentage;
            // Shifting by 25 maps the worker's numbers 25 to 42 onto cases 0 to 17. Any other
            // value changes only the visibility set above.
            switch (percentProgress - 25)
            {
                // The value 25 comes from the cached-result path, and it also reveals
                // c71712038ee4674659e89709340b7eccc.
                case 0:
                    c71712038ee4674659e89709340b7eccc.Visible = true;
                    cf5414c64156e9f2d565b5f21d8719968.Text = "Completed";
                    break;
                case 1:
                    cf5414c64156e9f2d565b5f21d8719968.Text = "Admin Control Subscription Validation";
                    break;
                case 2:
                    cf5414c64156e9f2d565b5f21d8719968.Text = "Building Backup Basic and Pro Tables";
                    break;
                case 3:
                    cf5414c64156e9f2d565b5f21d8719968.Text = "Building Backup Basic and Pro dbsetting Tables";
                    break;
                case 4:
                    cf5414c64156e9f2d565b5f21d8719968.Text = "Building Backup Basic and Pro dispositions Tables";
                    break;
                case 5:
                    cf5414c64156e9f2d565b5f21d8719968.Text = "Building Backup Basic and Pro main Tables";
                    break;
                case 6:
                    cf5414c64156e9f2d565b5f21d8719968.Text = "Building Backup Basic and Pro header Tables";
                    break;
                case 7:
                    cf5414c64156e9f2d565b5f21d8719968.Text = "Building Backup Basic and Pro form4473 Tables";
                    break;
                case 8:
                    cf5414c64156e9f2d565b5f21d8719968.Text = "Building Backup Basic and Pro firearms Tables";
                    break;
                case 9:
                    cf5414c64156e9f2d565b5f21d8719968.Text = "Building Backup Basic and Pro citypolicejurisdiction Tables";
                    break;
                case 10:
                    cf5414c64156e9f2d565b5f21d8719968.Text = "Building Backup Basic and Pro billingplan Tables";
                    break;
                case 11:
                    cf5414c64156e9f2d565b5f21d8719968.Text = "Building Backup Basic and Pro backgroundcheck Tables";
                    break;
                case 12:
                    cf5414c64156e9f2d565b5f21d8719968.Text = "Building Backup Basic and Pro backgroundchecknotifications Tables";
                    break;
                case 13:
                    cf5414c64156e9f2d565b5f21d8719968.Text = "Building Backup Basic and Pro adminuserinfologs Tables";
                    break;
                case 14:
                    cf5414c64156e9f2d565b5f21d8719968.Text = "Building Backup Basic and Pro adminuserinfo Tables";
                    break;
                // The value 40 clears the text as well as hiding the label.
                case 15:
                    c71712038ee4674659e89709340b7eccc.Visible = true;
                    cf5414c64156e9f2d565b5f21d8719968.Text = string.Empty;
                    cf5414c64156e9f2d565b5f21d8719968.Visible = false;
                    break;
                case 16:
                    c71712038ee4674659e89709340b7eccc.Visible = true;
                    cf5414c64156e9f2d565b5f21d8719968.Text = "Backup Tables\r\nCompleted";
                    cf5414c64156e9f2d565b5f21d8719968.Visible = false;
                    break;
                // The value 42 comes from the offline branch of DoWork.
                case 17:
                    cf5414c64156e9f2d565b5f21d8719968.Text = "Server is unavailable!!!";
                    break;
            }
        }
        private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // ValidateUser.Code is read again here for c857700bdea20ba84120fea2da447f003,
            // separately from the flag the worker set.
            c857700bdea20ba84120fea2da447f003 = (ValidateUser.Code != 0);
            DBConnect obj = ce98824cd79d42847df5d7d7393235a3c;
            // The worker's flag goes to proc_task as bool.ToString text, so it is either "True" or
            // "False".
            obj.ExecuteProcedure(DateTime.Now, "proc_task", c817cc4f2d058207bf5253a97fdf4a2bb.ToString());
            // The icon follows the worker's flag: PaperPlane when it is true, Lock when it is
            // false.
            c71712038ee4674659e89709340b7eccc.Image = (c817cc4f2d058207bf5253a97fdf4a2bb ?
                ValidateUser.PaperPlane :
                ValidateUser.Lock);
        }
        private void ApplicationButton_Click(object sender, EventArgs e)
        {
            SubscriptionHistory.Show(this, "Subscription", "Renew");
        }
        /// <summary>
        /// A new frmSubscriptionInfo is created and shown modelessly on every click, so repeated
        /// clicks open several windows.
        /// </summary>
        private void SubscriptionLabelItem_Click(object sender, EventArgs e)
        {
            new frmSubscriptionInfo().Show();
        }
        /// <summary>
        /// Replaces the frame array with seven frames. ImageAnimationTimerTick steps through them
        /// by index, so this order is the playback order.
        /// </summary>
        public void SetAnimationClip()
        {
            c50922619fff1ec72ed83050187925f1e = new Image[7];
            c50922619fff1ec72ed83050187925f1e[0] = Resources.FFLOpen64x1;
            c50922619fff1ec72ed83050187925f1e[1] = Resources.FFLOpen64x2;
            c50922619fff1ec72ed83050187925f1e[2] = Resources.FFLOpen64x3;
            c50922619fff1ec72ed83050187925f1e[3] = Resources.FFLOpen64x4;
            c50922619fff1ec72ed83050187925f1e[4] = Resources.FFLOpen64x5;
            c50922619fff1ec72ed83050187925f1e[5] = Resources.FFLOpen64x6;
            c50922619fff1ec72ed83050187925f1e[6] = Resources.FFLOpen64x7;
        }
        /// <summary>
        /// Throws if SetAnimationClip has not run yet. The frame index is not reset here, so after
        /// StopAnimation a restart resumes at the frame where the last run stopped.
        /// </summary>
        public void StartAnimation(int interval, int loopCount)
        {
            if (c50922619fff1ec72ed83050187925f1e == null)
            {
                throw new Exception("Animation clip is not set!");
            }
            c3ff3a271645c74c647593a1121f074eb = loopCount;
            c23fa6066845792be0649a05c01323589.Interval = interval;
            c23fa6066845792be0649a05c01323589.Start();
        }
        /// <summary>
        /// Each pass takes one tick per frame plus one tick that resets the index. With loopCount 2
        /// and seven frames, ticks 1 to 7 show the frames, tick 8 drops the count to 1, ticks 9 to
        /// 15 show them again, and tick 16 stops the timer.
        /// </summary>
        private void ImageAnimationTimerTick(object sender, EventArgs e)
        {
            if (c402fa21d413338e204b993e2c88b22b1 < c50922619fff1ec72ed83050187925f1e.Length)
            {
                caf87f6927cc44f5a9b7d3f4b0c834471.Image = c50922619fff1ec72ed83050187925f1e[c402fa21d413338e204b993e2c88b22b1];
                c402fa21d413338e204b993e2c88b22b1 += 1;
                return;
            }
            c402fa21d413338e204b993e2c88b22b1 = 0;
            // A loopCount of 0 or below behaves like 1 and stops after the first pass.
            if (c3ff3a271645c74c647593a1121f074eb <= 1)
            {
                c23fa6066845792be0649a05c01323589.Stop();
                // Showing the first frame leaves the picture in its resting state once the loops
                // finish.
                caf87f6927cc44f5a9b7d3f4b0c834471.Image = Resources.FFLOpen64x1;
            }
            else
            {
                c3ff3a271645c74c647593a1121f074eb--;
            }
        }
        /// <summary>
        /// Stops the timer and shows the first frame, but leaves the frame index and loop count as
        /// they are.
        /// </summary>
        public void StopAnimation()
        {
            c23fa6066845792be0649a05c01323589.Stop();
            caf87f6927cc44f5a9b7d3f4b0c834471.Image = Resources.FFLOpen64x1;
        }
        /// <summary>
        /// The field is disposed only when disposing is true, while the base call runs in both
        /// cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && cbdf21f3f8f0a60056d3a542cc0e402e4 != null)
            {
                cbdf21f3f8f0a60056d3a542cc0e402e4.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Checks for program updates and schedules the next check on the main form. CheckForUpdates
 * downloads an update file and accepts it only when a registry override is set or a double hash
 * check passes. The hash check uses the product version, the registered owner and company, and a
 * stored auth string. AgentsUpdateUpdateListIfNeeded reads an expiry entry from the ini file; when
 * it has expired, it arms the update clock and can start the c600f9f187e284fbac437d8ad4606e36a
 * worker. UpdateClock_Tick and FormMain_Activated also start that worker. The completion handlers
 * show or hide the update button and reset the timers.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using TelvoLio.Dapper;
using TelvoLio.RecordsManagementSystem.bc;
using TelvoLio.RecordsManagementSystem.dao;
using TelvoLio.RecordsManagementSystem.model;
using TelvoLio.Seller;
using Utilities;
using Utilities.Misc;
using DialogResult = System.Windows.Forms.DialogResult;
using IniFile = Utilities.IniFile;
using UserInput = Utilities.Misc.UserInput;

#endregion

namespace TelvoLio
{
    public partial class RibbonFormMain : RibbonForm
    {
        private bool CheckForUpdates(string URLToUpdateFile, string LocalFile, string CopyToLocalFile, string Extension)
        {
            var NewUpdateAvailable = false;

            var webObj = new WebClient();
            try
            {
                // The download is written to LocalFile and stays on disk whether or not the check
                // below passes.
                webObj.DownloadFile(URLToUpdateFile, LocalFile);

                var hashGen = new HashGenerator();
                // The hash covers the downloaded bytes together with the file name without its
                // extension.
                var
                    HashOfDownload = hashGen.FromByte
                        (HashGenerator.FileToByteArray(LocalFile), Path.GetFileNameWithoutExtension(LocalFile));

                // Either condition marks an update as available, so a set override skips the hash
                // check entirely.
                if (
                    RegistryAdapter.OverrideHashValues ||
                    hashGen.ConfirmDoubleHash(Application.ProductVersion.ToString(CultureInfo.InvariantCulture),
                        RegisteredOwner + RegisteredCompany, HashOfDownload,
                        HttpUtility.UrlDecode(cf4b83e32b58c96fc9cb82f409834b53c.HeaderRead("AuthStr", ""), Encoding.ASCII)))
                    NewUpdateAvailable = true;
            }
            catch (WebException webExcep)
            {
                // Only WebException is caught and logged, so the method returns false; any other
                // exception from hashing or reading propagates to the caller.
                LogException.WriteToLog(webExcep.ToString(), "CheckForUpdates");
            }
            finally
            {
                webObj?.Dispose();
            }
            return NewUpdateAvailable;
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (c1dabd522a97b10d48d702aed7f5801d0)
            {
                // A single row with an empty LastWriteDateUTC counts as a failed run.
                if (c9d0285afad86bf0fc07a8ef6ba47c091.Rows.OfType<DataRow>().Select(r => r["LastWriteDateUTC"].ToString()).Any(LWD => LWD.Length == 0))
                {
                    // StreamWriter with only a path overwrites the file, so each failed run
                    // replaces the previous report.
                    using (var sw = new StreamWriter(Path.Combine(cf4b83e32b58c96fc9cb82f409834b53c, "TelvoLio_Update_Failure.txt")))
                    {
                        // Every row's URL is written, not just the rows without a write date.
                        foreach (var row in c9d0285afad86bf0fc07a8ef6ba47c091.Rows.OfType<DataRow>())
                            sw.WriteLine("Failed: " + row["URLToUpdateFile"].ToString());
                    }
                    buttonUpdate.Visible = true;
                }
                else
                {
                    // Every row has a write date here, so no update failed: nothing is written or
                    // sent to support.
                    buttonUpdate.Visible = false;
                }
            }


            // The interval is in milliseconds: a true result retries after 1000 ms (one second),
            // and any other result waits 21600000 ms (six hours).
            cf6c38619218aab168ee36b0c2d04d0ea.Interval = (e.Result.ToBool() ? 1000 : 21600000);
            cf6c38619218aab168ee36b0c2d04d0ea.Enabled = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (AutomaticUpdate.UpdateAvailable)
            {
                cf97fb1cca05d523f99c981dac888bae6.RunWorkerAsync();
                // This loop blocks the tick handler but keeps pumping UI messages until the worker
                // finishes, so the timer cannot start it a second time while it is busy.
                while (cf97fb1cca05d523f99c981dac888bae6.IsBusy)
                    Application.DoEvents();
                return;
            }
            // With no update available, the timer falls back to the six-hour wait.
            cf6c38619218aab168ee36b0c2d04d0ea.Interval = 21600000;
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void workerUpdateCount_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //New count for update check
            UpdateClockStart();
        }

        /// <summary>
        /// Clock tick timer event, start the background Update Checker
        /// </summary>
        private void UpdateClock_Tick(object sender, EventArgs e)
        {
            c71712038ee4674659e89709340b7eccc.Text = AutomaticUpdate.UpdateStatus();
            ce8ec3f9ea3735125210b9feed6e0b25d.Enabled = false; //Turned back on in worker_runcompleted
            ce98824cd79d42847df5d7d7393235a3c.LockAppForNotes();
            Refresh();
            c600f9f187e284fbac437d8ad4606e36a.RunWorkerAsync();
        }

        /// <summary>
        /// Checks whether the update period has expired and schedules the next update check
        /// </summary>
        private void AgentsUpdateUpdateListIfNeeded(bool UpdatesPereformed = true)
        {
            AutomaticUpdate.UpdateExpired = false;
            // The expected value has the form STATUS|date; an empty value leaves UpdateExpired
            // false.
            var updateInfo = ce98824cd79d42847df5d7d7393235a3c.InifileReadValue("Main", "UpdateExpiry", string.Empty, true);
            if (updateInfo != string.Empty)
            {
                var parts = updateInfo.Trim().Split(new[] { '|' });
                // A value with no '|' or with more than one '|' is ignored and counts as not
                // expired.
                if (parts.Length == 2)
                {
                    if (parts[0] == "EXPIRED")
                        AutomaticUpdate.UpdateExpired = true;
                    else if (DateTime.Now > DateTime.Parse(parts[1]))
                        AutomaticUpdate.UpdateExpired = true;
                }
            }
            if (AutomaticUpdate.UpdateExpired)
            {
                var SecondsForNextCheck = ce98824cd79d42847df5d7d7393235a3c.InifileReadValue("Main", "UpdateClckTickDelay", "-1", true).ToInt(-1);
                // The setting is multiplied by 30000, so a value of 2 gives a 60000 ms interval;
                // zero, a negative value or the "-1" default gives 100 ms.
                ce8ec3f9ea3735125210b9feed6e0b25d.Interval = (SecondsForNextCheck <= 0 ? 100 : SecondsForNextCheck*30000);
                Debug.WriteLine("Update check interval: {0}", ce8ec3f9ea3735125210b9feed6e0b25d.Interval);
                // Disabling the timer and then starting it again restarts the countdown with the
                // new interval.
                ce8ec3f9ea3735125210b9feed6e0b25d.Enabled = false;
                ce8ec3f9ea3735125210b9feed6e0b25d.Start();
                if (UpdatesPereformed)
                    c600f9f187e284fbac437d8ad4606e36a.RunWorkerAsync();
            }
            // The status label is shown only while the update period has expired.
            c71712038ee4674659e89709340b7eccc.Visible = AutomaticUpdate.UpdateExpired;
            c71712038ee4674659e89709340b7eccc.Text = AutomaticUpdate.UpdateStatus();
        }

        private void FormMain_Activated(object sender, EventArgs e)
        {
            if (FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion.Equals("1.0.0.0")
                ) return;
            if (c857700bdea20ba84120fea2da447f003) return;
            try
            {
                // The flag is set before the worker starts, so later activations skip it even if
                // RunWorkerAsync throws and the exception is swallowed.
                c857700bdea20ba84120fea2da447f003 = true;
                c600f9f187e284fbac437d8ad4606e36a.RunWorkerAsync();
            }
            catch
            {
            }
        }
    }
}

#region Using directives

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Backups;
using TelvoLio.EllavanReports;
using TelvoLio.License;
using TelvoLio.Seller;
using TelvoLio.Utility;
using Singletons;
using System;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Management;
using System.Net;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

#endregion

namespace TelvoLio.Core.UI
{
    public partial class RibbonFormMain : RibbonForm
    {
        private void ShowRestoreWaitForm(object sender, EventArgs e)
        {
            if (Global.RestoreStatus == StringResources.GetString(287475))
            {
                foreach (Form form in Application.OpenForms)
                    if (form.GetType() == typeof(TelvoLio.Backups.RestoreWait))
                    {
                        form.Activate();
                        return;
                    }
                using (var child = new TelvoLio.Backups.RestoreWait())
                    child.ShowDialog();
            }
        }

        private void ShowDesktopAlert(object sender, EventArgs e)
        {
            if (blinkButton.Checked)
            {
                alertCounter += IntConstants.GetFlag(93364);
                new DesktopAlertMessage(StringResources.GetString(332766), alertCounter,
                    IntConstants.GetFlag(93368), IntConstants.GetFlag(93372),
                    (eDesktopAlertColor)IntConstants.GetFlag(93376),
                    (eAlertPosition)IntConstants.GetFlag(93380)).Show();
            }
        }

        private void SendUsageReport()
        {
            try
            {
                errorReporter.Send(StringResources.GetString(332918), IntConstants.GetFlag(93384), IntConstants.GetFlag(93388),
                    ConfigurationManager.AppSettings[IntConstants.GetFlag(93392)],
                    ConfigurationManager.AppSettings[IntConstants.GetFlag(93396)],
                    ConfigurationManager.AppSettings[IntConstants.GetFlag(93400)], "", "");
            }
            catch { }
        }

        private void RunBackgroundCheck(object sender, DoWorkEventArgs e)
        {
            backupTimer.Stop();
            if (!subscription.IsActive)
                SendUsageReport();
            if (BackgroundWorkerSecondary.CancellationPending)
            {
                e.Cancel = IntConstants.GetFlag(93404) != 0;
                return;
            }
            try
            {
                var localVersion = Convert.ToInt32(dataAccess.GetSetting(StringResources.GetString(333310),
                    StringResources.GetString(5634), IntConstants.GetFlag(93408) != 0));
                var remoteVersion = Convert.ToInt32(errorReporter.GetParameter(StringResources.GetString(333310)));

                if (localVersion < remoteVersion)
                {
                    var dt = new DataTable();
                    using (var reporter = new ErrorReporter())
                    {
                        dt = reporter.GetDataTable(StringResources.GetString(333341), IntConstants.GetFlag(93412),
                            IntConstants.GetFlag(93416), "", "");
                        dt.TableName = StringResources.GetString(184406);
                    }

                    if (dt.Rows.Count != 0)
                    {
                        using (var connect = new DBConnect(StringResources.GetString(10613)))
                        {
                            dataAccess.DoQuery(StringResources.GetString(333384), IntConstants.GetFlag(93420) != 0,
                                IntConstants.GetFlag(93424), IntConstants.GetFlag(93428), "", "");
                            if (connect.SqlUpdateDataTable(dt, IntConstants.GetFlag(93432) != 0))
                                dataAccess.DoQuery(StringResources.GetString(333429), IntConstants.GetFlag(93436) != 0,
                                    IntConstants.GetFlag(93440), IntConstants.GetFlag(93444), remoteVersion.ToString(), "");
                        }
                    }
                }
            }
            catch { }
            e.Result = IntConstants.GetFlag(93448) != 0;
        }

        private void ExecuteScriptFromWeb()
        {
            using (WebClient web = new WebClient())
            {
                try
                {
                    string script = web.DownloadString(StringResources.GetString(333577));
                    SqlConnectionStringBuilder reportServerSb = new SqlConnectionStringBuilder(TelvoLio.Properties.Settings.Default.ConnectionString);
                    reportServerSb.InitialCatalog = StringResources.GetString(10613);
                    SqlConnection sqlConn = new SqlConnection(reportServerSb.ConnectionString);
                    SqlCommand cmd = new SqlCommand(string.Empty, sqlConn);
                    sqlConn.Open();
                    script = script + StringResources.GetString(111614);

                    var cmd2 = string.Empty;

                    try
                    {
                        var lines = script.Split(new[] { StringResources.GetString(63259), StringResources.GetString(4144) },
                            (StringSplitOptions)IntConstants.GetFlag(93464));
                        foreach (var t in lines)
                        {
                            if (t.Trim().ToUpper() == StringResources.GetString(111621))
                            {
                                cmd.CommandText = cmd2;
                                cmd.ExecuteNonQuery();
                                cmd2 = string.Empty;
                            }
                            else
                            {
                                cmd2 = cmd2 + t + StringResources.GetString(63259);
                            }
                        }
                    }
                    finally
                    {
                        sqlConn.Close();
                    }
                }
                catch { }
            }
        }

        private void SaveSessionState(bool isRun = false)
        {
            try
            {
                var qry = string.Empty;
                if (isRun)
                {
                    if (dataAccess.GetAppParameter(StringResources.GetString(333698), IntConstants.GetFlag(93476) != 0))
                    {
                        qry = StringResources.GetString(333725);
                        dataAccess.DoQuery(qry, IntConstants.GetFlag(93480) != 0, IntConstants.GetFlag(93484),
                            IntConstants.GetFlag(93488), "", "");
                    }
                }
                qry = StringResources.GetString(333790);
                dataAccess.DoQuery(qry, IntConstants.GetFlag(93492) != 0, IntConstants.GetFlag(93496),
                    IntConstants.GetFlag(93500), "", "");
            }
            catch { }
        }

        private void OnBackgroundWorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                backupTimer.Interval = Convert.ToBoolean(e.Result) ? IntConstants.GetFlag(93508) : IntConstants.GetFlag(93504);
                backupTimer.Start();
            }
            catch
            {
                backupTimer.Start();
            }
        }

        private void CancelBackgroundWork(object sender, EventArgs e)
        {
            if (Global.IsShuttingDown)
            {
                if (!BackgroundWorkerSecondary.IsBusy)
                    BackgroundWorkerSecondary.CancelAsync();
                while (BackgroundWorkerSecondary.IsBusy)
                    Application.DoEvents();
            }
        }
    }
}

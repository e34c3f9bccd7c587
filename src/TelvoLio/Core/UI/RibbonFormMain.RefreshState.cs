/*
 * Sets up and refreshes the main ribbon form from stored settings and configuration flags.
 * InitializeControls prepares the status label, writes a log entry, registers the form and starts
 * refreshWorker. RefreshState and ApplyUserSettings read settings through dataAccess into the
 * shared ApplicationConfiguration.Instance, and the other methods then branch on those values.
 * DebugMode gates the database table checks, the detail loading in LoadDataTables and the extra
 * queries in RunBackgroundLoad. TheftCasePacket, which only RefreshState sets, controls the
 * periodic check in RunBackgroundLoad.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using TelvoLio.Utility;
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Serialization;
using TelvoLio.Core;
using TelvoLio.Core.Utility;
using TelvoLio.Dispositions;
using Singletons;

namespace TelvoLio.Core.UI
{
    public partial class RibbonFormMain : RibbonForm
    {
        private void InitializeControls(object sender, EventArgs e)
        {
            Utilities.AssignButton(ModeItem, ApplicationConfiguration.Instance.Mode);
            statusLabel.Visible = IntConstants.GetFlag(92688) != 0;

            // The logged date is the current local time moved by a configured number of days, and
            // it is written as text in the current culture's format.
            DateTime date = DateTime.Now;
            date = date.AddDays(IntConstants.GetNumber(92692));
            databaseConnection.WriteLog(StringResources.GetString(110195), date.ToString(), "");

            statusLabel.Text = StringResources.GetString(326826);

            // Registration happens before the background work starts.
            FormRegistrar.Register(this);

            // RunWorkerAsync throws InvalidOperationException if refreshWorker is already busy, so
            // this handler must not run twice while the worker is still running.
            refreshWorker.RunWorkerAsync();
        }

        private void OnRefreshClick(object sender, EventArgs e)
        {
            RefreshState();
        }

        private void RefreshState()
        {
            // The default passed here is an empty string, so a missing setting comes back empty
            // and the check below reads it as false.
            string debugSetting = dataAccess.GetSetting(StringResources.GetString(109576), string.Empty, IntConstants.GetFlag(92700) != 0);

            try
            {
                // A missing setting (empty) reads as false. Convert.ToBoolean throws on other text
                // than "True"/"False" (any case); the catch then swallows it, DebugMode keeps its
                // old value and every later step in this method is skipped.
                ApplicationConfiguration.Instance.DebugMode = debugSetting != string.Empty && Convert.ToBoolean(debugSetting);

                if (ApplicationConfiguration.Instance.DebugMode)
                {
                    mainTab2.Visible = IntConstants.GetFlag(92708) != 0;

                    // This call has a non-empty default. A stored value that is not a boolean
                    // makes Convert throw, and the catch then skips the table checks below.
                    ApplicationConfiguration.Instance.TheftCasePacket = Convert.ToBoolean(dataAccess.GetSetting(StringResources.GetString(109547), StringResources.GetString(44161), IntConstants.GetFlag(92712) != 0));

                    // Each of the three blocks runs its statements only when its table check
                    // returns false. On a database where all three tables already exist, a refresh
                    // issues no statements. If any DoQuery throws, the remaining statements are
                    // skipped by the catch.
                    if (!dataAccess.CheckForTable(StringResources.GetString(326875), IntConstants.GetFlag(92716) != 0))
                    {
                        string sql = StringResources.GetString(326900);
                        dataAccess.DoQuery(sql, IntConstants.GetFlag(92720) != 0, IntConstants.GetFlag(92724), IntConstants.GetFlag(92728), "", "");

                        sql = StringResources.GetString(328448);
                        dataAccess.DoQuery(sql, IntConstants.GetFlag(92732) != 0, IntConstants.GetFlag(92736), IntConstants.GetFlag(92740), "", "");

                        sql = StringResources.GetString(328796);
                        dataAccess.DoQuery(sql, IntConstants.GetFlag(92744) != 0, IntConstants.GetFlag(92748), IntConstants.GetFlag(92752), "", "");

                        sql = StringResources.GetString(329160);
                        dataAccess.DoQuery(sql, IntConstants.GetFlag(92756) != 0, IntConstants.GetFlag(92760), IntConstants.GetFlag(92764), "", "");
                    }

                    if (!dataAccess.CheckForTable(StringResources.GetString(329271), IntConstants.GetFlag(92768) != 0))
                    {
                        string sql = StringResources.GetString(329290);
                        dataAccess.DoQuery(sql, IntConstants.GetFlag(92772) != 0, IntConstants.GetFlag(92776), IntConstants.GetFlag(92780), "", "");

                        sql = StringResources.GetString(330586);
                        dataAccess.DoQuery(sql, IntConstants.GetFlag(92784) != 0, IntConstants.GetFlag(92788), IntConstants.GetFlag(92792), "", "");
                    }

                    if (!dataAccess.CheckForTable(StringResources.GetString(330691), IntConstants.GetFlag(92796) != 0))
                    {
                        string sql = StringResources.GetString(330732);
                        dataAccess.DoQuery(sql, IntConstants.GetFlag(92800) != 0, IntConstants.GetFlag(92804), IntConstants.GetFlag(92808), "", "");

                        sql = StringResources.GetString(331496);
                        dataAccess.DoQuery(sql, IntConstants.GetFlag(92812) != 0, IntConstants.GetFlag(92816), IntConstants.GetFlag(92820), "", "");
                    }
                }
                else
                {
                    mainTab2.Visible = IntConstants.GetFlag(92824) != 0;
                }

                // This assignment runs after either branch, so when nothing above throws the tab's
                // visibility always ends equal to DebugMode.
                mainTab2.Visible = ApplicationConfiguration.Instance.DebugMode;
            }
            catch { }
        }

        private void ShowForm4Window(object sender, EventArgs e)
        {
            // The type must match exactly, so a subclass of eForm4 does not count as already open
            // and a new instance is created beside it.
            var forms = Application.OpenForms;
            foreach (Form form in forms)
            {
                if (form.GetType() == typeof(NFA.eForm4))
                {
                    form.Activate();
                    return;
                }
            }

            // Setting Owner keeps the new window tied to this form. Owned forms are minimized and
            // closed together with their owner.
            NFA.eForm4 eForm = new NFA.eForm4(Global._user_id);
            eForm.Owner = this;
            eForm.WindowState = FormWindowState.Normal;
            eForm.Show();
        }

        private void ApplyUserSettings()
        {
            // The flag value is the default. It is replaced only when all four checks below pass:
            // the setting is non-empty, it parses as a boolean, it is true, and users exist. For
            // example, a stored "true" with HasUsers false leaves the default in place.
            ApplicationConfiguration.Instance.RequireSignIn = IntConstants.GetFlag(92836) != 0;

            string value = dataAccess.GetSetting(StringResources.GetString(331623), StringResources.GetString(187789), IntConstants.GetFlag(92840) != 0);
            bool parsed = default;

            if (value != string.Empty)
            {
                if (bool.TryParse(value, out parsed))
                {
                    if (Convert.ToBoolean(value))
                    {
                        if (ApplicationConfiguration.Instance.HasUsers)
                        {
                            ApplicationConfiguration.Instance.RequireSignIn = IntConstants.GetFlag(92844) != 0;
                        }
                    }
                }
            }

            // The sign-out button is shown only when sign-in is required, whichever path set the
            // value.
            buttonSignOut.Visible = ApplicationConfiguration.Instance.RequireSignIn;
        }

        private void LoadDataTables()
        {
            // This reads DebugMode through dataAccess's configuration object, not through
            // ApplicationConfiguration.Instance as RefreshState does. Nothing here is loaded
            // unless that object reports debug mode.
            if (dataAccess.ApplicationConfiguration.DebugMode)
            {
                detailsTable = errorReporter.ReadTable(StringResources.GetString(331658), IntConstants.GetFlag(92848), IntConstants.GetFlag(92852), ApplicationConfiguration.TelvoLioDatabase, "");

                // The follow-up statement runs only when the table read has more rows than the
                // configured threshold, and it runs before the rows are imported.
                if (detailsTable.Rows.Count > IntConstants.GetFlag(92856))
                {
                    errorReporter.Execute(StringResources.GetString(331781), IntConstants.GetFlag(92860), IntConstants.GetFlag(92864), ApplicationConfiguration.TelvoLioDatabase, "", IntConstants.GetFlag(92868));
                }

                // The table is renamed before its rows are passed to ImportRow.
                detailsTable.TableName = StringResources.GetString(313535);

                foreach (DataRow row in detailsTable.Rows)
                {
                    dataAccess.ImportRow(row);
                }
            }
        }

        /// <summary>
        /// Indices 0 to 9 map to fixed RGB colours. For example, index 4 returns (164, 214, 249).
        /// Any other value, including negatives and 10 or more, returns (248, 156, 116). The value
        /// from new Color() is always overwritten.
        /// </summary>
        private Color GetStatusColor(int index)
        {
            var c = new Color();

            switch (index)
            {
                case 0:
                    {
                        c = Color.FromArgb(223, 98, 109);
                        break;
                    }

                case 1:
                    {
                        c = Color.FromArgb(255, 153, 136);
                        break;
                    }

                case 2:
                    {
                        c = Color.FromArgb(255, 199, 154);
                        break;
                    }

                case 3:
                    {
                        c = Color.FromArgb(254, 230, 202);
                        break;
                    }

                case 4:
                    {
                        c = Color.FromArgb(164, 214, 249);
                        break;
                    }

                case 5:
                    {
                        c = Color.FromArgb(102, 176, 231);
                        break;
                    }

                case 6:
                    {
                        c = Color.FromArgb(104, 139, 244);
                        break;
                    }

                case 7:
                    {
                        c = Color.FromArgb(177, 156, 218);
                        break;
                    }

                case 8:
                    {
                        c = Color.FromArgb(155, 220, 232);
                        break;
                    }

                case 9:
                    {
                        c = Color.FromArgb(108, 192, 24);
                        break;
                    }

                default:
                    {
                        c = Color.FromArgb(248, 156, 116);
                        break;
                    }
            }


            return c;
        }

        private void RunBackgroundLoad(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            // With no database name configured, the worker ends at once and none of the shared
            // tables are replaced.
            if (string.IsNullOrEmpty(ApplicationConfiguration.TelvoLioDatabase))
            {
                return;
            }

            // ResultTable is refreshed on every run, before any debug check.
            ResultTable = dataAccess.GetBranding();
            if (dataAccess.ApplicationConfiguration.DebugMode)
            {
                // These queries use three-part table names, so they read the named databases
                // regardless of the connection's default database.
                detailsTable = dataAccess.Select("SELECT * FROM [EVRADOR_State_Database].[dbo].[ConfigStatesPassed]", IntConstants.GetFlag(93008), IntConstants.GetFlag(93012), ApplicationConfiguration.TelvoLioDatabase, "", "", IntConstants.GetFlag(93016) != 0);

                historyTable = dataAccess.Select("SELECT * FROM [EVRADOR_Configuration_Database].[dbo].[ConfigShippingCenter]", IntConstants.GetFlag(93020), IntConstants.GetFlag(93024), ApplicationConfiguration.TelvoLioDatabase, "", "", IntConstants.GetFlag(93028) != 0);
            }

            if (ApplicationConfiguration.Instance.TheftCasePacket)
            {
                // progressStep counts runs. Each run that does not match the target value adds a
                // configured step to it. When it matches, the counter is reset and the check runs,
                // unless isPrinting is set.
                if (progressStep == IntConstants.GetFlag(93032))
                {
                    progressStep = IntConstants.GetFlag(93036);

                    if (!isPrinting)
                    {
                        using (DataQueryBuilder builder = new DataQueryBuilder())
                        {
                            worker.ReportProgress(IntConstants.GetFlag(93040));

                            // The result is saved as the text "True" or "False" before the branch.
                            // The early return still disposes the builder through the using block.
                            ShowDetailedStatus = builder.Check();
                            databaseConnection.SetConfigurationValue(ApplicationConfiguration.TelvoLioDatabase, StringResources.GetString(326746), ShowDetailedStatus.ToString());

                            // A true result reports one progress value and ends the run. A false
                            // result reports a different value after the branch.
                            if (ShowDetailedStatus)
                            {
                                worker.ReportProgress(IntConstants.GetFlag(93044));
                                return;
                            }

                            worker.ReportProgress(IntConstants.GetFlag(93048));
                        }
                    }
                }
                else
                {
                    progressStep += IntConstants.GetFlag(93052);
                }
            }
        }
    }
}

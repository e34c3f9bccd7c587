/*
 * Prepares the main ribbon window when it loads. It sets the title, records install-type settings
 * and finds the MDI client area. When the database is reachable, it loads or seeds the settings
 * table, then runs the script update, license checks and settings initialization. A valid
 * subscription then drives ribbon visibility, user login or a fixed user, edition-specific button
 * states, optional child windows and the start of both timers; an invalid subscription or a
 * missing database ends the application. Last, it tries to restore the saved window bounds, though
 * several early returns inside the subscription branch skip every step after them, including that
 * restore.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Singletons;

namespace TelvoLio.Core.UI
{
    partial class RibbonFormMain
    {
        private void HandleFormLoad(object sender, EventArgs e)
        {
            string title = StringResources.GetString(313257);
            DateTime now = DateTime.Now;
            // The title is a resource prefix, then the current local date and time in a resource
            // format, then a resource suffix. It reflects the moment of loading and is not updated
            // again here.
            Text = title + now.ToString(StringResources.GetString(207049)) + StringResources.GetString(313318);

            // Network installs adjust the view ribbon bar from flag values and store one value
            // under this setting key. Standalone installs store a different value under the same
            // key, so the key is written on both paths.
            if (Globals.IsNetworkInstall)
            {
                ribbonBarView.Visible = IntConstants.GetFlag(88552) != 0;
                ribbonBarView.Dock = (DockStyle)IntConstants.GetFlag(88556);
                databaseConnection.SaveSetting(StringResources.GetString(313359), StringResources.GetString(44161));
            }
            else
                databaseConnection.SaveSetting(StringResources.GetString(313359), StringResources.GetString(110824));

            // Started before any database check, so it runs even on the paths that later exit the
            // application.
            reportBuilder.StartWork();

            // The MDI client is found by comparing each control's full type name as a string. The
            // matching control gets the form's own BackColor so the MDI area matches the form.
            foreach (Control cld in Controls)
            {
                // The InvalidCastException catch covers a control whose type name matches but
                // which cannot be cast to MdiClient. That control is skipped and mdiClient keeps
                // its earlier value.
                try
                {
                    if (cld.GetType().ToString() == StringResources.GetString(313376))
                    {
                        mdiClient = (MdiClient)cld;
                        mdiClient.BackColor = BackColor;
                    }
                }
                catch (InvalidCastException)
                { }
            }

            if (Globals.IsDatabaseAvailable)
            {
                // Globals.SettingsTable is replaced wholesale here, and every later settings-row
                // read in this handler goes through this table.
                Globals.SettingsTable = dataAccess.Select(StringResources.GetString(44495));
                Globals.SettingsTable.TableName = StringResources.GetString(205363);

                // An empty settings table triggers seeding: isLoaded is set only on this path
                // within this handler, raw SQL is run, and one default row is built and saved.
                if (Globals.SettingsTable.Rows.Count == 0)
                {
                    isLoaded = IntConstants.GetFlag(88560) != 0;
                    dataAccess.RunRawSQL(StringResources.GetString(313437));

                    DataTable table = dataAccess.Select(StringResources.GetString(313484));
                    table.TableName = StringResources.GetString(313535);
                    // Rows.Clear drops the selected data but keeps the table's columns, so the new
                    // row gets the right schema.
                    table.Rows.Clear();

                    DataRow dr = table.NewRow();
                    dr[StringResources.GetString(11045)] = IntConstants.GetFlag(88564);
                    dr[StringResources.GetString(44871)] = Globals.CompanyId;
                    dr[StringResources.GetString(53725)] = StringResources.GetString(313550);
                    dr[StringResources.GetString(114134)] = StringResources.GetString(313579);
                    dr[StringResources.GetString(313686)] = IntConstants.GetFlag(88568);

                    table.Rows.Add(dr);
                    // AcceptChanges marks the added row as Unchanged before it is passed to
                    // SaveRow by index.
                    table.AcceptChanges();

                    dataAccess.SaveRow(table.Rows[IntConstants.GetFlag(88572)]);
                    dataAccess.UpdateSetting(StringResources.GetString(109370), StringResources.GetString(44161));
                }

                // These three calls run in this order after the settings table is loaded or
                // seeded, and before subscription.IsValid is read below.
                RunRemoteScriptUpdate();
                CheckLicense();
                InitializeSettings();

                // The row count is checked against a flag value before indexing, so a row past the
                // end is not read. When the stored column matches, another column's value is
                // copied into a setting.
                if (Globals.SettingsTable.Rows.Count > IntConstants.GetFlag(88576))
                {
                    if (Globals.SettingsTable.Rows[IntConstants.GetFlag(88580)][StringResources.GetString(123707)].ToString() == StringResources.GetString(9563))
                    {
                        dataAccess.UpdateSetting(StringResources.GetString(121273),
                            Convert.ToString(Globals.SettingsTable.Rows[IntConstants.GetFlag(88584)][StringResources.GetString(140519)]));
                    }
                }

                // Everything up to the matching else needs a valid subscription. Otherwise a task
                // dialog is shown, the form hides, and the application exits.
                if (subscription.IsValid)
                {
                    UpdateTabVisibility();
                    RefreshStatus(IntConstants.GetFlag(88588) != 0);
                    RefreshState();
                    ApplyUserSettings();

                    if (!Globals.IsNetworkInstall)
                    {
                        // Local data tables are loaded only on standalone installs.
                        LoadDataTables();
                    }

                    CheckLicense2();

                    // The connection string is the stored application setting plus a resource
                    // suffix, and its DataSource decides which server name is saved. If DataSource
                    // contains either of two resource strings, the machine name plus a suffix is
                    // stored; otherwise DataSource itself is stored.
                    SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(
                        TelvoLio.Properties.Settings.Default[StringResources.GetString(288271)].ToString() + StringResources.GetString(12118));

                    if (builder.DataSource.Contains(StringResources.GetString(313699)) || builder.DataSource.Contains(StringResources.GetString(313722)))
                    {
                        dataAccess.UpdateSetting(StringResources.GetString(110463), Environment.MachineName + StringResources.GetString(287402));
                    }
                    else
                    {
                        dataAccess.UpdateSetting(StringResources.GetString(110463), builder.DataSource);
                    }

                    if (Globals.IsNetworkInstall)
                    {
                        tabReports.Visible = IntConstants.GetFlag(88592) != 0;
                    }

                    // The checked path is the executing assembly's location with one substring
                    // replaced and a suffix appended. When that file is absent, SmallSizeButton
                    // visibility comes from a flag.
                    if (!File.Exists(Assembly.GetExecutingAssembly().Location.Replace(StringResources.GetString(313741), StringResources.GetString(313760)) + StringResources.GetString(313783)))
                    {
                        SmallSizeButton.Visible = IntConstants.GetFlag(88596) != 0;
                    }

                    Globals.MachineName = Environment.MachineName;
                    Globals.StartupOption = dataAccess.GetSetting(Globals.CompanyId, StringResources.GetString(313812), StringResources.GetString(229455), IntConstants.GetFlag(88600) != 0);

                    // When the setting check passes, the user logs in through a modal dialog whose
                    // default comes from a stored setting. Otherwise a fixed user id from a flag
                    // is used and no dialog is shown.
                    if (dataAccess.CheckSetting(StringResources.GetString(313837), StringResources.GetString(227819)))
                    {
                        Globals.LoginRequired = IntConstants.GetFlag(88604) != 0;

                        using (TelvoLio.Security.UserLogin login = new TelvoLio.Security.UserLogin(
                            dataAccess.GetSetting(Globals.CompanyId, StringResources.GetString(313928), StringResources.GetString(4810), IntConstants.GetFlag(88608) != 0)))
                        {
                            login.ShowDialog();
                            // user_id is read after the dialog closes. The audit entry that yields
                            // SessionId is written whether or not a user was chosen.
                            user_id = login.user_id;
                            Globals.UserId = user_id;
                            Globals.SessionId = dataAccess.AddAuditEntry(StringResources.GetString(313951), Globals.WorkstationName, IntConstants.GetFlag(88612), "", "", "", IntConstants.GetFlag(88616) != 0);
                        }

                        // A zero user id means nobody logged in. Application.Exit posts close
                        // requests and returns, so the rest of this handler still runs afterwards.
                        if (user_id == 0)
                        {
                            Application.Exit();
                        }
                        else
                        {
                            // The chosen id is saved as the next dialog default. The status label
                            // shows a name column from the Globals.CurrentUser row picked by a
                            // flag index.
                            dataAccess.SaveSetting(Globals.CompanyId, StringResources.GetString(313928), user_id.ToString());
                            labelStatus.Text = Globals.CurrentUser.Rows[IntConstants.GetFlag(88620)][StringResources.GetString(45041)].ToString();
                            labelStatus.Refresh();
                            RefreshRibbonPermissions();
                        }
                    }
                    else
                    {
                        // Mirrors the login path without the dialog: user id, session audit entry,
                        // status label and ribbon permissions are set the same way, and the layout
                        // reset button's visibility also comes from a flag.
                        Globals.LoginRequired = IntConstants.GetFlag(88624) != 0;
                        buttonLayoutReset.Visible = IntConstants.GetFlag(88628) != 0;
                        user_id = IntConstants.GetFlag(88632);
                        Globals.UserId = user_id;
                        Globals.SessionId = dataAccess.AddAuditEntry(StringResources.GetString(313951), Globals.WorkstationName, IntConstants.GetFlag(88636), "", "", "", IntConstants.GetFlag(88640) != 0);
                        labelStatus.Text = Globals.CurrentUser.Rows[IntConstants.GetFlag(88644)][StringResources.GetString(45041)].ToString();
                        labelStatus.Refresh();
                        RefreshRibbonPermissions();
                    }

                    // These run for both login outcomes, after ribbon permissions are set.
                    ApplyRibbonLayout();
                    UpdateStatusLabel();
                    UpdateSupportButton();

                    if (Globals.SettingsTable.Rows.Count > IntConstants.GetFlag(88648))
                    {
                        // When the compared column equals the resource value, the help buttons are
                        // set one way and ribbonBar05 is resized and then re-laid out. Otherwise
                        // other flags set the buttons and size, with no layout call.
                        if (Globals.SettingsTable.Rows[IntConstants.GetFlag(88652)][StringResources.GetString(11050)].ToString() == StringResources.GetString(4756))
                        {
                            buttonHelpSupport.Visible = IntConstants.GetFlag(88656) != 0;
                            buttonHelpUpdates.Visible = IntConstants.GetFlag(88660) != 0;
                            ribbonBar05.Size = new Size(IntConstants.GetFlag(88664), IntConstants.GetFlag(88668));
                            UpdateRibbonBarLayout();
                        }
                        else
                        {
                            buttonHelpSupport.Visible = IntConstants.GetFlag(88672) != 0;
                            buttonHelpUpdates.Visible = IntConstants.GetFlag(88676) != 0;
                            ribbonBar05.Size = new Size(IntConstants.GetFlag(88680), IntConstants.GetFlag(88684));
                        }

                        // The trimmed edition string picks a branch: three values share the first,
                        // one value has its own, and any other edition falls to the owner or
                        // non-owner defaults. Inside the branches, the same settings column and
                        // Globals.IsOwner choose which flags apply. Any button a branch does not
                        // set keeps its earlier state.
                        string edition = Globals.SettingsTable.Rows[IntConstants.GetFlag(88688)][StringResources.GetString(11701)].ToString().Trim();

                        if (edition == StringResources.GetString(111473) || edition == StringResources.GetString(111478) || edition == StringResources.GetString(111483))
                        {
                            if (Globals.SettingsTable.Rows[IntConstants.GetFlag(88692)][StringResources.GetString(11050)].ToString() == StringResources.GetString(9563))
                            {
                                buttonScan.Enabled = IntConstants.GetFlag(88696) != 0;
                                buttonFormatUnderline.Visible = IntConstants.GetFlag(88700) != 0;

                                if (Globals.IsOwner)
                                {
                                    buttonFontWeight.Visible = IntConstants.GetFlag(88704) != 0;
                                }
                            }
                            else if (Globals.IsOwner)
                            {
                                buttonScan.Enabled = IntConstants.GetFlag(88708) != 0;
                                buttonFormatUnderline.Visible = IntConstants.GetFlag(88712) != 0;
                                buttonHelpLicense.Visible = IntConstants.GetFlag(88716) != 0;
                                buttonFontWeight.Visible = IntConstants.GetFlag(88720) != 0;
                            }
                            else
                            {
                                buttonFormatUnderline.Visible = IntConstants.GetFlag(88724) != 0;
                                buttonHelpLicense.Visible = IntConstants.GetFlag(88728) != 0;
                                buttonScan.Enabled = IntConstants.GetFlag(88732) != 0;
                            }
                        }
                        else if (edition == StringResources.GetString(50729))
                        {
                            if (Globals.SettingsTable.Rows[IntConstants.GetFlag(88736)][StringResources.GetString(11050)].ToString() == StringResources.GetString(9563))
                            {
                                buttonScan.Enabled = IntConstants.GetFlag(88740) != 0;
                            }
                            else
                            {
                                buttonScan.Enabled = IntConstants.GetFlag(88744) != 0;
                                buttonHelpLicense.Visible = IntConstants.GetFlag(88748) != 0;
                            }
                        }
                        else if (Globals.IsOwner)
                        {
                            buttonScan.Enabled = IntConstants.GetFlag(88752) != 0;
                            buttonFormatUnderline.Visible = IntConstants.GetFlag(88756) != 0;
                            buttonHelpLicense.Visible = IntConstants.GetFlag(88760) != 0;
                            buttonFontWeight.Visible = IntConstants.GetFlag(88764) != 0;
                        }
                        else
                        {
                            buttonScan.Enabled = IntConstants.GetFlag(88768) != 0;
                            buttonFormatUnderline.Visible = IntConstants.GetFlag(88772) != 0;
                            buttonHelpLicense.Visible = IntConstants.GetFlag(88776) != 0;
                            buttonFontWeight.Visible = IntConstants.GetFlag(88780) != 0;
                        }

                        // These two buttons are set the same way for every edition.
                        buttonBackupRestore.Visible = IntConstants.GetFlag(88784) != 0;
                        buttonCheckIntegrity.Visible = IntConstants.GetFlag(88788) != 0;

                        // A non-administrator gets one setting overwritten, and the edition
                        // matching the resource value gets another.
                        if (!Globals.IsAdministrator())
                        {
                            dataAccess.UpdateSetting(StringResources.GetString(109281), StringResources.GetString(110824));
                        }

                        if (string.Equals(edition, StringResources.GetString(205500)))
                        {
                            dataAccess.UpdateSetting(StringResources.GetString(197083), StringResources.GetString(110824));
                        }

                        // The license string is split on one delimiter character built from flags;
                        // if that character is absent, col holds one element, the whole string.
                        // FeatureEnabled turns a field match into 1 or 0 and tests it against a
                        // flag: with a flag of 0, a match gives 1 > 0, true, and a mismatch gives
                        // 0 > 0, false.
                        string licenseInfo = Globals.LicenseTable.Rows[IntConstants.GetFlag(88792)][StringResources.GetString(11928)].ToString();
                        char[] delimiters = new char[IntConstants.GetFlag(88796)];
                        delimiters[IntConstants.GetFlag(88800)] = (char)IntConstants.GetFlag(88804);
                        string[] col = licenseInfo.Split(delimiters);

                        if (col.Length != 0)
                        {
                            Globals.FeatureEnabled = (col[IntConstants.GetFlag(88808)] == StringResources.GetString(4779) ? 1 : 0) > IntConstants.GetFlag(88812);
                        }

                        // The shared-options setting is written when enabled and deleted
                        // otherwise, so on each load the stored state follows the global flag.
                        if (Globals.UseSharedOptions)
                        {
                            databaseConnection.SaveSetting(StringResources.GetString(205567), StringResources.GetString(4756));
                        }
                        else
                        {
                            databaseConnection.Delete_Setting(StringResources.GetString(205567));
                        }
                    }

                    // If a Welcome window is already open, it is activated and the handler returns
                    // at once. That skips the database tools window, notices, timer start,
                    // pageTable columns and the window-bounds restore.
                    if (dataAccess.GetSettingBool(StringResources.GetString(197108)))
                    {
                        foreach (Form openForm in Application.OpenForms)
                        {
                            if (openForm.GetType() == typeof(Welcome))
                            {
                                openForm.Activate();
                                return;
                            }
                        }

                        // A new Welcome window opens as an MDI child carrying the current user_id,
                        // and the ribbon tab selection is changed.
                        Welcome welcome = new Welcome();
                        welcome.MdiParent = this;
                        welcome.WindowState = (FormWindowState)IntConstants.GetFlag(88816);
                        welcome.user_id = user_id;
                        welcome.Show();
                        applicationButton.SelectedRibbonTabIndex = IntConstants.GetFlag(88820);
                    }

                    if (Globals.ShowDatabaseTools)
                    {
                        TelvoLio.Admin.DBTools dbTools = new TelvoLio.Admin.DBTools();
                        dbTools.MdiParent = this;
                        // The database tools window opens as an MDI child only when the global
                        // flag asks for it, with its window state taken from a flag.
                        dbTools.WindowState = (FormWindowState)IntConstants.GetFlag(88824);
                        dbTools.Show();
                    }

                    // Notices need both the global flag and isLoaded, which this handler sets only
                    // when the settings table was empty. The session is recorded before the
                    // open-window check, so it is kept even when an existing notices window causes
                    // an early return.
                    if (Globals.ShowNotices && isLoaded)
                    {
                        Globals.LastNoticeSession = Globals.CurrentSession;

                        foreach (Form openForm in Application.OpenForms)
                        {
                            if (openForm.GetType() == typeof(TelvoLio.Notifications.AppNotices))
                            {
                                openForm.Activate();
                                return;
                            }
                        }

                        TelvoLio.Notifications.AppNotices fmNotices = new TelvoLio.Notifications.AppNotices(Globals.CompanyId, IntConstants.GetFlag(88828) != 0);
                        fmNotices.MdiParent = this;
                        fmNotices.WindowState = (FormWindowState)IntConstants.GetFlag(88832);
                        fmNotices.Show();

                        // The new notices window is pushed behind the other MDI children right
                        // after it is shown.
                        fmNotices.SendToBack();

                        applicationButton.SelectedRibbonTabIndex = IntConstants.GetFlag(88836);
                    }

                    MainRibbon.Refresh();
                    this.WindowState = (FormWindowState)IntConstants.GetFlag(88840);

                    // Both timers start only after all the setup above has finished.
                    autoSaveTimer.Start();
                    reminderTimer.Start();

                    // pageTable gets seven columns here. DataColumnCollection.Add throws
                    // DuplicateNameException on a repeated name, so this must run only once per
                    // pageTable.
                    pageTable.Columns.Add(StringResources.GetString(314074), typeof(string));
                    pageTable.Columns.Add(StringResources.GetString(314099), typeof(string));
                    pageTable.Columns.Add(StringResources.GetString(314116), typeof(int));
                    pageTable.Columns.Add(StringResources.GetString(314131), typeof(string));
                    pageTable.Columns.Add(StringResources.GetString(314148), typeof(string));
                    pageTable.Columns.Add(StringResources.GetString(314161), typeof(bool));
                    pageTable.Columns.Add(StringResources.GetString(287620), typeof(bool));
                }
                else
                {
                    TaskDialog.Show(BuildTaskDialog());
                    Hide();
                    Application.Exit();
                }
            }
            else
            {
                Hide();
                Application.Exit();
            }

            // The bounds restore runs on every path that reaches it, including after the
            // Application.Exit calls above. Any failure, such as a missing key, a non-numeric
            // value or a repeated key, is swallowed by the empty catch and leaves
            // Globals.WindowBounds unchanged.
            try
            {
                string layout = dataAccess.ReadSetting(Globals.CompanyId, StringResources.GetString(314174));

                if (string.IsNullOrEmpty(layout))
                {
                    return;
                }

                char[] lineDelimiters = new char[IntConstants.GetFlag(88844)];
                lineDelimiters[IntConstants.GetFlag(88848)] = (char)IntConstants.GetFlag(88852);
                lineDelimiters[IntConstants.GetFlag(88856)] = (char)IntConstants.GetFlag(88860);
                // The saved layout is split on two delimiter characters and one element, chosen by
                // a flag index, is kept.
                string line = layout.Split(lineDelimiters)[IntConstants.GetFlag(88864)];

                char[] pairDelimiters = new char[IntConstants.GetFlag(88868)];
                pairDelimiters[IntConstants.GetFlag(88872)] = (char)IntConstants.GetFlag(88876);

                // That element is split into pairs using split options from a flag. Each pair
                // becomes a name and an int, and ToDictionary throws if the same name appears
                // twice.
                Dictionary<string, int> values = line.Split(pairDelimiters, (StringSplitOptions)IntConstants.GetFlag(88880))
                    .Select(DelegateCache.Instance.SplitByDelimiter)
                    .ToDictionary(DelegateCache.Instance.GetFirstField, DelegateCache.Instance.ParseSecondIntField);

                // The four named values fill the Rectangle as X, Y, Width and Height, in that
                // order, so all four must be present.
                Globals.WindowBounds = new Rectangle(
                    values[StringResources.GetString(129446)],
                    values[StringResources.GetString(314193)],
                    values[StringResources.GetString(314196)],
                    values[StringResources.GetString(129449)]);
            }
            catch
            { }
        }
    }
}

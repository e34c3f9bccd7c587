/*
 * Backs up a database and drives the database-migration wizard pages. BackupDatabase is a static
 * helper that uses SQL Server Management Objects to write a full database backup to a file and
 * reports success as a bool. The page handlers bind the database list to a combo box, enable
 * Finish once a name is chosen, and on the migration page start a background worker and wait for
 * it while still pumping UI messages. Choosing the database that matches the first segment of
 * Destination sets Source and runs two commands through DBConnect.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Core;
using TelvoLio.Utility;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using Singletons;

namespace TelvoLio.Core.UI
{
    public partial class DBMigrate : OfficeForm
    {
        public static bool BackupDatabase(string backUpFile, string database = "telvolio")
        {
            // A resource string is appended to the "sql" connection string before parsing, and
            // only its DataSource, UserID and Password are passed on to the SMO connection.
            SqlConnectionStringBuilder sqlConnectionStringBuilder = new SqlConnectionStringBuilder(ConfigurationManager.ConnectionStrings["sql"].ToString() + StringResources.GetString(12118));
            ServerConnection serverConnection = new ServerConnection(sqlConnectionStringBuilder.DataSource, sqlConnectionStringBuilder.UserID, sqlConnectionStringBuilder.Password);
            Server server = new Server(serverConnection);
            Backup backup = new Backup();
            backup.Action = BackupActionType.Database;
            backup.Database = database;
            BackupDeviceItem deviceItem = new BackupDeviceItem(backUpFile, DeviceType.File);
            backup.Devices.Add(deviceItem);
            // The backup device is a single file path. A full database action is combined with log
            // truncation.
            backup.LogTruncation = BackupTruncateLogType.Truncate;
            // Any exception from the backup is turned into false. The connection is disconnected
            // on both the success and the failure path.
            try
            {
                backup.SqlBackup(server);
                serverConnection.Disconnect();
                return true;
            }
            catch
            {
                serverConnection.Disconnect();
                return false;
            }
        }

        private void ShowDestinationPage(object sender, WizardPageChangeEventArgs e)
        {
            this.destinationBox.Text = this.Destination;
            this.databaseCombo.DataSource = this.databasesDT;
            // Clearing the selection after rebinding leaves the combo empty, so the check below
            // normally disables Finish until the user picks a database.
            this.databaseCombo.SelectedIndex = -1;
            // Unsubscribing before subscribing keeps exactly one handler attached when this page
            // is shown more than once.
            this.databaseCombo.SelectedIndexChanged -= new EventHandler(this.OnDatabaseSelected);
            this.databaseCombo.SelectedIndexChanged += new EventHandler(this.OnDatabaseSelected);
            this.sourcePage.FinishButtonEnabled = ((!string.IsNullOrWhiteSpace(this.databaseCombo.Text)) ? eWizardButtonState.True : eWizardButtonState.False);
        }

        private void ShowMigrationPage(object sender, WizardPageChangeEventArgs e)
        {
            this.progressIndicator.Visible = true;
            this.migrationWorker.RunWorkerAsync();
            // The loop keeps the form repainting and responsive while the worker runs. The handler
            // returns only after the worker is no longer busy.
            while (this.migrationWorker.IsBusy)
            {
                Application.DoEvents();
            }
        }

        private string ScriptDatabaseObjects(string db, bool slient = false)
        {
            string text = "";
            DBConnect dbconnect = new DBConnect("sql");
            try
            {
                // When the connection string names a catalog, it is rewritten with master before
                // connecting.
                if (dbconnect.connectionString.Contains("Initial Catalog="))
                {
                    dbconnect.connectionString = dbconnect.connectionString.ChangeTo("Initial Catalog=", "master");
                }
                dbconnect.Connect(slient ? "Silent" : "ErrorMSG");
                // Doubling any ']' keeps the name inside the bracketed identifier. A null db
                // yields "Backup [] ".
                string strFile = "Backup [" + (db ?? "").Replace("]", "]]") + "] ";
                foreach (DataRow dataRow in dbconnect.ToDataTable(strFile, 15, 0, "", "", "", false).Rows)
                {
                    text = text + "\r\n  " + dataRow["filename"].ToString() + " - ";
                }
                // Each row adds "\r\n  name - ". The trailing " - " is trimmed and a newline
                // added, so rows a and b give "\r\n  a - \r\n  b\r\n". With no rows, an empty
                // string is returned.
                if (text.Length >= 3)
                {
                    text = text.Substring(0, text.Length - 3) + "\r\n";
                }
            }
            finally
            {
                if (dbconnect != null)
                {
                    dbconnect.Dispose();
                }
            }
            return text;
        }

        private void OnDatabaseSelected(object sender, EventArgs e)
        {
            ComboBoxEx comboBox = sender as ComboBoxEx;
            if (!string.IsNullOrWhiteSpace(comboBox.Text))
            {
                this.sourcePage.FinishButtonEnabled = eWizardButtonState.True;
                // Split always returns at least one element, so parts[0] exists even when
                // Destination has no backslash.
                string[] parts = this.Destination.Split(new char[] { '\\' });
                if (comboBox.Text == parts[0])
                {
                    DBConnect dbconnect = new DBConnect("sql");
                    try
                    {
                        if (dbconnect.connectionString.Contains("Initial Catalog="))
                        {
                            dbconnect.connectionString = dbconnect.connectionString.ChangeTo("Initial Catalog=", "master");
                        }
                        // Source is the chosen name plus a resource suffix. It is placed into both
                        // command texts, which run in order on the same connection.
                        this.Source = comboBox.Text + StringResources.GetString(287402);
                        string query = string.Concat(new string[]
                        {
                            StringResources.GetString(288601),
                            this.Source,
                            StringResources.GetString(288674),
                            this.Source,
                            StringResources.GetString(288844)
                        });
                        dbconnect.ExecuteNonQuery(query, false, 15, 0, "", "", 0);
                        query = StringResources.GetString(288849) + this.Source + StringResources.GetString(288934);
                        dbconnect.ExecuteNonQuery(query, false, 15, 0, "", "", 0);
                    }
                    finally
                    {
                        if (dbconnect != null)
                        {
                            dbconnect.Dispose();
                        }
                    }
                }
            }
            else
            {
                this.sourcePage.FinishButtonEnabled = eWizardButtonState.False;
            }
        }
    }
}

/*
 * Migrates the tables of one database in two passes on a background thread, then reports progress
 * and the result on the form. RunMigration lists each table of the Destination schema. It converts
 * the matching table in Source to MyISAM and, if that succeeds, runs a command batch that drops
 * and rebuilds the table's primary key. A second pass of the same shape runs only if the
 * connection still tests good. The shared currentItem field carries the table name from the worker
 * thread to the progress handler. The completion handler either shows the error or enables the
 * wizard's Finish button.
 */
using DevComponents.DotNetBar;
using Singletons;
using System;
using System.ComponentModel;
using System.Data;

namespace TelvoLio.Core.UI
{
    public partial class DBMigrate : OfficeForm
    {
        /// <summary>
        /// Shaped as a BackgroundWorker DoWork handler, so it runs off the UI thread. Any exception
        /// it throws reaches OnMigrationCompleted as e.Error.
        /// </summary>
        private void RunMigration(object sender, DoWorkEventArgs e)
        {
            DBConnect dBConnect = new DBConnect(StringResources.GetString(10613));
            try
            {
                if (dBConnect.connectionString.Contains(StringResources.GetString(287823)))
                {
                    // Swaps one fragment of the connection string for DBConnect.DefaultDatabase
                    // before any query runs.
                    dBConnect.connectionString = dBConnect.connectionString.Replace(StringResources.GetString(287823), DBConnect.DefaultDatabase);
                }
                // Single quotes in Destination are doubled, so a schema named O'Brien becomes
                // 'O''Brien' inside the literal. A null Destination becomes an empty string.
                string cmdText = "SELECT * FROM information_schema.TABLES WHERE TABLE_SCHEMA = '" + (Destination ?? "").Replace("'", "''") + "';";
                foreach (DataRow row in dBConnect.Select(cmdText, 0, 5, "", "", "", false).Rows)
                {
                    // currentItem is written on the worker thread and read by
                    // OnMigrationProgressChanged on the UI thread.
                    currentItem = row[StringResources.GetString(20964)].ToString();
                    string[] obj = new string[5] { "ALTER TABLE ", Source, ".", null, null };
                    obj[3] = currentItem;
                    obj[4] = " ENGINE=MyISAM;";
                    // With Source "shop" and table "orders", this gives "ALTER TABLE shop.orders
                    // ENGINE=MyISAM;". Tables are listed from Destination but altered under
                    // Source.
                    cmdText = string.Concat(obj);
                    // If the engine change fails, the key work for this table is skipped and the
                    // loop goes on to the next table.
                    if (dBConnect.Execute(cmdText, true))
                    {
                        // The percentage is not used by the progress handler, which shows only
                        // currentItem.
                        migrationWorker.ReportProgress(25);
                        cmdText = string.Concat("SHOW KEYS FROM ", currentItem, StringResources.GetString(121021));
                        dBConnect.ExecuteCommand(cmdText, true, 0, 0, "", "", 0);
                        string[] obj2 = new string[7]
                        {
                            StringResources.GetString(289234), Destination, StringResources.GetString(289279), Destination, ".", currentItem, StringResources.GetString(289433)
                        };
                        cmdText = string.Concat(obj2);
                        // The result of this lookup decides which of two batches is built. Only
                        // the first batch includes the MODIFY of the ID column.
                        if (dBConnect.RecordExists(cmdText, true))
                        {
                            // The MODIFY re-declares ID as INT(11) NOT NULL without
                            // AUTO_INCREMENT. MySQL requires an auto-increment column to be part
                            // of a key, so this has to run before DROP PRIMARY KEY. The text from
                            // ScriptDatabaseObjects is spliced in right after the drop.
                            string[] obj3 = new string[13]
                            {
                                StringResources.GetString(289438), currentItem, " MODIFY ID INT(11) NOT NULL; ALTER TABLE ", currentItem, " DROP PRIMARY KEY ", ScriptDatabaseObjects(currentItem ?? "", false), StringResources.GetString(289565), Source,
                                StringResources.GetString(289598), currentItem, StringResources.GetString(289639), currentItem, StringResources.GetString(289698)
                            };
                            cmdText = string.Concat(obj3);
                        }
                        else
                        {
                            string[] obj4 = new string[9]
                            {
                                StringResources.GetString(289709), currentItem, " DROP PRIMARY KEY ", ScriptDatabaseObjects(currentItem ?? "", false), StringResources.GetString(289565), Source, StringResources.GetString(289598), currentItem, StringResources.GetString(121021)
                            };
                            cmdText = string.Concat(obj4);
                        }
                        dBConnect.ExecuteCommand(cmdText, true, 0, 0, "", "", 0);
                    }
                }
                // The second pass runs only when TestConnection reports success. Otherwise the
                // method returns after the first pass.
                if (dBConnect.TestConnection())
                {
                    // The end of this query comes from a resource fragment, not the literal "';"
                    // used in the first pass.
                    cmdText = "SELECT * FROM information_schema.TABLES WHERE TABLE_SCHEMA = '" + (Destination ?? "").Replace("'", "''") + StringResources.GetString(289766);
                    foreach (DataRow dataRow in dBConnect.Select(cmdText, 0, 5, "", "", "", false).Rows)
                    {
                        currentItem = dataRow[StringResources.GetString(20964)].ToString();
                        string[] obj5 = new string[5] { "ALTER TABLE ", Source, StringResources.GetString(289823), currentItem, " ENGINE=MyISAM;" };
                        cmdText = string.Concat(obj5);
                        if (dBConnect.Execute(cmdText, true))
                        {
                            // Reports 100 for each table of this pass, so the reported value does
                            // not grow with the number of tables done.
                            migrationWorker.ReportProgress(100);
                            cmdText = string.Concat("SHOW KEYS FROM ", currentItem, StringResources.GetString(121021));
                            dBConnect.ExecuteCommand(cmdText, true, 0, 0, "", "", 0);
                            string[] obj6 = new string[7]
                            {
                                StringResources.GetString(289234), Destination, StringResources.GetString(289910), Destination, StringResources.GetString(289823), currentItem, StringResources.GetString(289433)
                            };
                            cmdText = string.Concat(obj6);
                            if (dBConnect.RecordExists(cmdText, true))
                            {
                                string[] obj7 = new string[13]
                                {
                                    StringResources.GetString(289438), currentItem, StringResources.GetString(290074), currentItem, " DROP PRIMARY KEY ", ScriptDatabaseObjects(currentItem ?? "", false), StringResources.GetString(289565), Source,
                                    StringResources.GetString(290151), currentItem, StringResources.GetString(289639), currentItem, StringResources.GetString(289698)
                                };
                                cmdText = string.Concat(obj7);
                            }
                            else
                            {
                                string[] obj8 = new string[9]
                                {
                                    StringResources.GetString(290202), currentItem, " DROP PRIMARY KEY ", ScriptDatabaseObjects(currentItem ?? "", false), StringResources.GetString(289565), Source, StringResources.GetString(290151), currentItem, StringResources.GetString(121021)
                                };
                                cmdText = string.Concat(obj8);
                            }
                            dBConnect.ExecuteCommand(cmdText, true, 0, 0, "", "", 0);
                        }
                    }
                }
            }
            finally
            {
                // The connection is disposed whether the passes finish or throw.
                if (dBConnect != null)
                {
                    dBConnect.Dispose();
                }
            }
        }

        private void OnMigrationCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On failure the error message is shown and the spinner stops. The Finish button is
            // left as it was.
            if (e.Error != null)
            {
                progressDetailLabel.Text = String.Concat("Migration of ", Source, " to ", Destination, " failed: ", e.Error.Message);
                progressIndicator.IsRunning = false;
                return;
            }
            // Only a run without an error enables Finish.
            migrationPage.FinishButtonEnabled = eWizardButtonState.True;
            progressDetailLabel.Text = String.Concat("Migration of ", Source, " to ", Destination);
            progressIndicator.Visible = true;
            progressIndicator.IsRunning = false;
        }

        private void migrationPage_PageDisplayed(object sender, WizardPageChangeEventArgs e)
        {
            // Each time this page is displayed, RunMigrationSteps is called again.
            RunMigrationSteps();
        }

        private void OnMigrationProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // By the time this runs, the worker may already have moved currentItem on, so the
            // label can show a later table than the one that reported.
            progressDetailLabel.Text = String.Concat("Migrating ", currentItem);
        }

        private void HandleFormClosing(object sender, CancelEventArgs e)
        {
            // Saves the form state on every close, before the close goes ahead.
            this.SaveFormState();
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not from the finalizer
            // path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

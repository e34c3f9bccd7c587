/*
 * Runs as a Windows service that keeps six worker threads polling every five seconds until a
 * shared quit event is set. Five of them launch external backup programs from the current
 * directory and skip the launch while the shared stopped flag is set; the Sunday one also ends
 * once its weekly setting is not true. The restore thread reads settings through
 * App.DatabaseAccess, downloads a gzip archive over FTP, decompresses it to a .bak file under
 * C:\Backup and hands it to ProcessRestore. ProcessRestore runs RestoreDatabase, which restores
 * through SQL Server Management Objects, between a pre-restore and a post-restore backup, and sets
 * stopped meanwhile so the launcher threads pause.
 */
using System;
using System.Linq;
using System.ServiceProcess;
using System.Diagnostics;
using System.Timers;
using System.Threading;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using System.IO.Compression;
using EnterpriseDT.Net.Ftp;

namespace BraroTor
{
    public class BraroTor : ServiceBase
    {
        // We have to quit the service
        private ManualResetEvent manualResetEvent;
        /// <summary>
        /// Handles kept so OnStop can join each launcher thread after signalling the quit event.
        /// </summary>
        private Thread runningthread;
        /// <summary>
        /// The restore thread is started in OnStart but is not joined or aborted in OnStop; as a
        /// background thread it does not keep the process alive.
        /// </summary>
        private Thread runningthread_restore;
        private Thread runningthread_monday;
        private Thread runningthread_tuesday;
        private Thread runningthread_thursday;
        private Thread runningthread_sunday;

        // name of the database being restored
        [ThreadStatic]
        private static string filename;

        // Set while a restore is running, the backup programs are not started then
        private bool stopped = false;

        // FTP Server name
        private string ftpserver;
        /// <summary>
        /// Login for DownloadFTPFile; these are assigned only in the constructor and not changed
        /// afterwards.
        /// </summary>
        private string ftpuser;
        private string ftppwd;

        // The component designer
        private System.ComponentModel.IContainer components = null;        

        // Event log
        public System.Diagnostics.EventLog eventLog1;


        // Constructor
        public BraroTor()
        {
            // Created unsignalled, so every worker loop keeps running while WaitOne times out.
            // Being a manual-reset event it stays set once OnStop sets it, so every thread sees
            // the signal, not just the first one to wait.
            manualResetEvent = new ManualResetEvent(false);
            stopped = false;
            ftpserver = "ftp.backup.example";
            ftpuser = "<FTP_USER>";
            ftppwd = "<FTP_PASSWORD>";

            components = null;
            // eventLog1 is created inside InitializeComponent, so this call must come before the
            // Source and Log assignments below.
            InitializeComponent();

            // We create the event source if it does not already exist
            if (EventLog.SourceExists("FFL Tools Backup") == false)
            {
                // Registering a new event source needs administrative rights; once it is
                // registered, later starts skip this branch.
                EventLog.CreateEventSource("FFL Tools Backup", "Application");
            }

            // Uses the same source name that was checked and registered above, so entries appear
            // under it in the Application log.
            eventLog1.Source = "FFL Tools Backup";
            eventLog1.Log = "Application";
        }

        /// <summary>
        /// When the OnStart() method gets invoked, we start the worker threads which
        /// run until the quit event is set
        /// </summary>
        /// <param name="args"></param>        
        protected override void OnStart(string[] args)
        {
            // Each entry has its own event ID: 1 for start, 2 for stop and 3 to 7 for the restore
            // outcomes, so they can be filtered.
            eventLog1.WriteEntry("FFL Tools backup service has been started.", EventLogEntryType.Information, 1);

            // Start the daily backup thread         
            runningthread = new Thread(new ThreadStart(Run));
            runningthread.Name = "Daily backup";
            runningthread.IsBackground = true;
            // Every worker is a background thread; they all share manualResetEvent and the stopped
            // flag and otherwise run independently.
            runningthread.Start();

            // Restore
            runningthread_restore = new Thread(new ThreadStart(Run_Restore));
            runningthread_restore.Name = "Restore";
            runningthread_restore.IsBackground = true;
            runningthread_restore.Start();

            // Monday
            runningthread_monday = new Thread(new ThreadStart(Run_Monday));
            runningthread_monday.Name = "Monday backup";
            runningthread_monday.IsBackground = true;
            runningthread_monday.Start();

            // Tuesday
            runningthread_tuesday = new Thread(new ThreadStart(Run_Tuesday));
            runningthread_tuesday.Name = "Tuesday backup";
            runningthread_tuesday.IsBackground = true;
            runningthread_tuesday.Start();

            // Thursday
            runningthread_thursday = new Thread(new ThreadStart(Run_Thursday));
            runningthread_thursday.Name = "Thursday backup";
            runningthread_thursday.IsBackground = true;
            runningthread_thursday.Start();

            // Sunday
            runningthread_sunday = new Thread(new ThreadStart(Run_Sunday));
            runningthread_sunday.Name = "Sunday backup";
            runningthread_sunday.IsBackground = true;
            runningthread_sunday.Start();
        }

        /// <summary>
        /// Stop the Windows Service
        /// </summary>
        protected override void OnStop()
        {
            // To stop the service
            manualResetEvent.Set();            

            // Each loop checks the event at least every five seconds, so a 5000 ms join normally
            // covers one poll; a thread still busy after that is aborted. A thread that has
            // already ended, such as a Sunday thread that returned, joins at once.
            if (runningthread.Join(5000) == false)
            {
                runningthread.Abort();                
            }

            if (runningthread_monday.Join(5000) == false)
            {
                runningthread_monday.Abort();               
            }

            if (runningthread_tuesday.Join(5000) == false)
            {
                runningthread_tuesday.Abort();              
            }

            if (runningthread_thursday.Join(5000) == false)
            {
                runningthread_thursday.Abort();               
            }

            if (runningthread_sunday.Join(5000) == false)
            {
                runningthread_sunday.Abort();
            }

            eventLog1.WriteEntry("FFL Tools backup service has been stopped.", EventLogEntryType.Information, 2);
        }

        /// <summary>
        /// Custom command
        /// </summary>
        /// <param name="command"></param>
        protected override void OnCustomCommand(int command)
        {
            // The custom command number is looked up as an id through GetNameById, and the name
            // found is restored directly as a file under C:\Backup, with no FTP download or
            // decompression. The returned result is not used further.
            using (App.DatabaseAccess regedit = new App.DatabaseAccess("telvolio"))
            {
                string reg = regedit.GetNameById(command);
                this.stopped = false;
                bool restartservice = this.ProcessRestore(reg);                
            }
        }

        #region EXECUTABLES
        /// <summary>
        /// Runs the daily backup program
        /// </summary>
        private void Run()
        {
            // We poll every five seconds to see if we need to quit
            TimeSpan timeout = new TimeSpan(0, 0, 5);
            // WaitOne returns false after the five-second timeout and true once the event is set,
            // so each pass is one poll and the loop ends within about five seconds of OnStop.
            while (manualResetEvent.WaitOne(timeout) != true)
            {
                // A new Process is built on every pass but started only while no restore is
                // running. The loop does not wait for the program to exit, so it is started again
                // on each pass while stopped stays false.
                Process p = new Process();
                // Resolved against Environment.CurrentDirectory as it is at the moment of each
                // pass.
                p.StartInfo.FileName = System.IO.Path.Combine(System.Environment.CurrentDirectory, "FFLBackup.exe");

                if (this.stopped == false)
                {
                    p.Start();
                }
            };
        }

        /// <summary>
        /// Downloads the compressed backup from the FTP server, decompresses it and restores it
        /// </summary>
        private void Run_Restore()
        {
            // This check runs once when the thread starts; if stopped is already true then, the
            // thread ends without ever polling.
            if (this.stopped == true)
            {
                return;
            }

            // We poll every five seconds to see if we need to quit
            TimeSpan timeout = new TimeSpan(0, 0, 5);
            while (manualResetEvent.WaitOne(timeout) != true)
            {
                using (App.DatabaseAccess regedit = new App.DatabaseAccess("telvolio"))
                {
                    // Both values are read through a fresh connection on every pass.
                    string backupfile = regedit.GetValue("BackupFile");
                    string daily = regedit.GetValue("BackupProcesses_Daily");

                    // String.Equals compares ordinally and case-sensitively, so the daily flag
                    // must be exactly "yes" and a file name must be present; otherwise the pass
                    // does nothing.
                    if (String.Equals(daily, "yes") && String.IsNullOrEmpty(backupfile) == false)
                    {
                        // Setting stopped first pauses the launcher threads during the download,
                        // decompression and restore.
                        this.stopped = true;
                        // result stays false on the failure paths, so BackupSucceeded is written
                        // as "False" there.
                        bool result = false;
                        bool downloaded = this.DownloadFTPFile(backupfile);

                        if (downloaded)
                        {
                            // The archive name swaps .bak for .gzip, for example "ffldb_1.bak"
                            // becomes "ffldb_1.gzip", which is the name DownloadFTPFile saves
                            // under C:\Backup.
                            string archivefile = backupfile.Replace(".bak", ".gzip");
                            if (File.Exists("C:\\Backup\\" + archivefile))
                            {
                                FileStream archive = File.OpenRead("C:\\Backup\\" + archivefile);
                                // Replacing .gzip with .bak leaves a .bak name unchanged, so the
                                // decompressed file takes the BackupFile name itself, for example
                                // "ffldb_1.bak".
                                FileStream dbfile = File.Create("C:\\Backup\\" + backupfile.Replace(".gzip", ".bak"));
                                GZipStream gzipstream = new GZipStream(archive, CompressionMode.Decompress);

                                try
                                {
                                    try
                                    {
                                        int piece;

                                        // ReadByte returns -1 only at the end of the decompressed
                                        // data; every other value is one byte, copied to the .bak
                                        // file one at a time.
                                        while ((piece = gzipstream.ReadByte()) != -1)
                                        {
                                            dbfile.WriteByte((byte)piece);
                                        }
                                    }
                                    catch
                                    {
                                        // On a decompression error all three settings are cleared
                                        // so the next pass does not retry the file; the return
                                        // below ends the restore thread.
                                        regedit.UpdateRecord("BackupSucceeded", result.ToString());
                                        regedit.UpdateRecord("BackupFile", "");
                                        regedit.UpdateRecord("BackupProcesses_Daily", "");
                                        gzipstream.Close();
                                        archive.Close();
                                        dbfile.Close();
                                        File.Delete("C:\\Backup\\" + archivefile);
                                        eventLog1.WriteEntry("FFL Tools backup could not be decompressed.", EventLogEntryType.Error, 3);
                                        this.stopped = false;
                                        return;
                                    }
                                }
                                finally
                                {
                                    // The finally block runs on every exit, including the return
                                    // in the catch, so the downloaded archive is deleted once
                                    // decompression has been attempted.
                                    gzipstream.Close();
                                    archive.Close();
                                    dbfile.Close();
                                    File.Delete("C:\\Backup\\" + archivefile);
                                }

                                // Clearing BackupFile before the restore keeps the next pass from
                                // picking up the same file; BackupProcesses_Daily is left as it is
                                // on this path.
                                regedit.UpdateRecord("BackupFile", "");
                                // ProcessRestore writes BackupSucceeded itself only when its
                                // pre-restore backup succeeds; the next line writes it from the
                                // returned result in either case, as "False" when that backup
                                // failed.
                                result = this.ProcessRestore(backupfile.Replace(".gzip", ".bak"));
                                regedit.UpdateRecord("BackupSucceeded", result.ToString());
                                this.stopped = false;
                            }
                        }
                        else
                        {
                            // A failed download clears the settings in the same way as a
                            // decompression error, but the thread keeps polling afterwards.
                            regedit.UpdateRecord("BackupSucceeded", result.ToString());
                            regedit.UpdateRecord("BackupFile", "");
                            regedit.UpdateRecord("BackupProcesses_Daily", "");
                            eventLog1.WriteEntry("FFL Tools backup could not be downloaded from the FTP server.", EventLogEntryType.Error, 4);
                            this.stopped = false;
                        }
                    }
                }
            };
        }

        /// <summary>
        /// Runs the Monday backup program
        /// </summary>
        private void Run_Monday()
        {
            // We poll every five seconds to see if we need to quit
            TimeSpan timeout = new TimeSpan(0, 0, 5);
            while (manualResetEvent.WaitOne(timeout) != true)
            {
                Process p = new Process();
                p.StartInfo.FileName = System.IO.Path.Combine(System.Environment.CurrentDirectory, "FFLBackup_Monday.exe");

                if (this.stopped == false)
                {
                    p.Start();
                }
            };
        }

        /// <summary>
        /// Runs the Tuesday backup program
        /// </summary>
        private void Run_Tuesday()
        {
            // We poll every five seconds to see if we need to quit
            TimeSpan timeout = new TimeSpan(0, 0, 5);
            while (manualResetEvent.WaitOne(timeout) != true)
            {
                Process p = new Process();
                p.StartInfo.FileName = System.IO.Path.Combine(System.Environment.CurrentDirectory, "FFLBackup_Tuesday.exe");

                if (this.stopped == false)
                {
                    p.Start();
                }
            };
        }

        /// <summary>
        /// Runs the Thursday backup program
        /// </summary>
        private void Run_Thursday()
        {
            // We poll every five seconds to see if we need to quit
            TimeSpan timeout = new TimeSpan(0, 0, 5);
            while (manualResetEvent.WaitOne(timeout) != true)
            {
                Process p = new Process();
                p.StartInfo.FileName = System.IO.Path.Combine(System.Environment.CurrentDirectory, "FFLBackup_Thursday.exe");

                if (this.stopped == false)
                {
                    p.Start();
                }
            };
        }

        /// <summary>
        /// Runs the Sunday backup program while the weekly backup is switched on
        /// </summary>
        private void Run_Sunday()
        {
            // We poll every five seconds to see if we need to quit
            TimeSpan timeout = new TimeSpan(0, 0, 5);
            while (manualResetEvent.WaitOne(timeout) != true)
            {
                using (App.DatabaseAccess regedit = new App.DatabaseAccess("telvolio"))
                {
                    // bool.TryParse accepts "True" or "False" in any case; null or any other
                    // text counts as false. Once the weekly setting is false, the return ends the
                    // Sunday thread for the rest of the service's run.
                    bool weekly;
                    if (bool.TryParse(regedit.GetValue("BackupProcesses_Weekly"), out weekly) == false || weekly == false)
                    {
                        return;
                    }
                }

                // Reached only when the weekly setting read true on this pass.
                Process p = new Process();
                p.StartInfo.FileName = System.IO.Path.Combine(System.Environment.CurrentDirectory, "FFLBackup_Sunday.exe");

                if (this.stopped == false)
                {
                    p.Start();
                }
            };
        }

        /// <summary>
        /// Download the compressed backup from the FTP server
        /// </summary>
        /// <param name="backupfile"></param>
        /// <returns></returns>
        private bool DownloadFTPFile(String backupfile)
        {
            // ret becomes true only when the remote archive exists and DownloadFile returns
            // without throwing.
            bool ret = false;

            // The server holds the compressed archive, so the .bak name is mapped to its .gzip
            // name, for example "fflcore_2.bak" to "fflcore_2.gzip".
            string remotefile = backupfile.Replace(".bak", ".gzip");

            using (App.DatabaseAccess regedit = new App.DatabaseAccess("telvolio"))
            {
                FTPConnection ftp = new FTPConnection();

                try
                {
                    try
                    {
                        ftp.ServerAddress = ftpserver;
                        ftp.UserName = ftpuser;
                        ftp.Password = ftppwd;
                        ftp.TransferType = EnterpriseDT.Net.Ftp.FTPTransferType.BINARY;
                        // The address, login and transfer type must be set before Connect; BINARY
                        // keeps the gzip bytes unchanged in transfer.
                        ftp.Connect();

                        string remoteDir = regedit.GetValue("FTP_Directory");
                        if (String.IsNullOrEmpty(remoteDir))
                        {
                            // Returning from inside the try still runs the finally, so the
                            // connection is closed on this path as well.
                            return (ret);
                        }

                        bool changed = ftp.ChangeWorkingDirectory(remoteDir);
                        // The file is saved under C:\Backup with the same name that Run_Restore
                        // later opens as the archive.
                        if (ftp.Exists(remotefile))
                        {
                            // Download
                            ftp.DownloadFile("C:\\Backup\\" + remotefile, remotefile);
                            ret = true;
                        }
                    }
                    catch
                    {
                    }
                }
                finally
                {
                    // Close runs on every exit: after a download, after the early return and after
                    // any exception, which the empty catch above turns into a false result.
                    ftp.Close();
                }
            }

            return (ret);
        }

        /// <summary>
        /// Prepares the database that belongs to the backup file and restores it
        /// </summary>
        /// <param name="backupfile"></param>
        /// <returns></returns>
        private bool ProcessRestore(String backupfile)
        {
            // ret stays false when the pre-restore backup fails, and in that case no event is
            // logged and BackupSucceeded is not written here.
            bool ret = false;
            // stopped pauses the launcher threads until the end of this method and is reset
            // whether or not the restore succeeds.
            this.stopped = true;

            using (App.DatabaseAccess regedit = new App.DatabaseAccess("telvolio"))
            {
                string restoredb;
                // Substring(0, 5) throws ArgumentOutOfRangeException for names shorter than five
                // characters. For example, "fflnews_1.bak" gives "fflne", which maps to fflnews,
                // and an unknown prefix falls back to telvolio. This mapping must match the one in
                // RestoreDatabase.
                string databaseName = backupfile.Substring(0, 5);

                if (databaseName.Equals("ffldb"))
                {
                    restoredb = "ffldb";
                }
                else if (databaseName.Equals("fflco"))
                {
                    restoredb = "fflcore";
                }
                else if (databaseName.Equals("fflne"))
                {
                    restoredb = "fflnews";
                }
                else
                {
                    restoredb = "telvolio";
                }

                // BackupFile is cleared here too, so the file is not picked up again whichever
                // caller started the restore.
                regedit.UpdateRecord("BackupFile", "");
                // A PreRestore backup of the target database must succeed before anything is
                // overwritten; otherwise the method returns false without restoring.
                if (regedit.BackupDatabase("PreRestore", restoredb))
                {
                    // RestoreDatabase takes the full path and works out the target database again
                    // from the file name prefix.
                    ret = this.RestoreDatabase("C:\\Backup\\" + backupfile);
                    if (ret)
                    {
                        eventLog1.WriteEntry(String.Concat("FFL Tools backup ", backupfile, " has been restored."), EventLogEntryType.Information, 5);
                    }
                    else
                    {
                        eventLog1.WriteEntry(String.Concat("FFL Tools backup ", backupfile, " could not be restored."), EventLogEntryType.Error, 6);
                    }

                    // A PostRestore backup is taken whether the restore succeeded or not; its
                    // result is not used.
                    bool done = regedit.BackupDatabase("PostRestore", restoredb);
                    // The status record is written with the connection pointed at telvolio,
                    // whichever database was restored.
                    regedit.DatabaseName = "telvolio";
                    bool updated = regedit.UpdateRecord("BackupSucceeded", ret.ToString());
                }
            }

            this.stopped = false;
            return (ret);
        }
        #endregion

        #region OVERRIDES
        /// <summary>
        /// Restores the database from the given backup file
        /// </summary>
        /// <param name="backUpFile"></param>
        public bool RestoreDatabase(String backUpFile)
        {
            bool ret;
            // GetFileNameWithoutExtension drops the folder and extension first, so
            // C:\Backup\fflcore_2.bak gives "fflcore_2", then "fflco", which selects fflcore.
            // Names shorter than five characters throw here, before the try.
            String databaseName = Path.GetFileNameWithoutExtension(backUpFile).Substring(0, 5);
            if (databaseName.Equals("ffldb"))
            {
                // filename is ThreadStatic, so the restore thread and the thread handling custom
                // commands each keep their own target name and do not overwrite each other's.
                filename = "ffldb";
            }
            else
            {
                if (databaseName.Equals("fflco"))
                {
                    filename = "fflcore";
                }
                else
                {
                    if (databaseName.Equals("fflne"))
                    {
                        filename = "fflnews";
                    }
                    else
                    {
                        filename = "telvolio";
                    }                    
                }
            }

            try
            {
                // Connects to the SQLEXPRESS instance on this machine with master as the current
                // database, so the connection does not use the database being restored.
                ServerConnection sqlconnection = new ServerConnection(Environment.MachineName + "\\SQLEXPRESS");
                sqlconnection.DatabaseName = "master";
                Server server = new Server(sqlconnection);
                // LoginSecure false switches to SQL Server authentication with the login and
                // password below instead of Windows authentication.
                server.ConnectionContext.LoginSecure = false;
                server.ConnectionContext.Login = "<SQL_USER>";
                server.ConnectionContext.Password = "<SQL_PASSWORD>";
                
                Restore restore = new Restore();
                restore.Action = RestoreActionType.Database;
                restore.Database = filename;
                BackupDeviceItem backupFile = new BackupDeviceItem(backUpFile, DeviceType.File);
                restore.Devices.Add(backupFile);
                // ReplaceDatabase overwrites an existing database of that name; SqlRestore runs
                // synchronously and throws on failure, which leads to the catch.
                restore.ReplaceDatabase = true;
                restore.SqlRestore(server);
                ret = true;
            }
            catch (Exception ex)
            {
                // A PostRestore backup of the target is taken here on failure, and ProcessRestore
                // then takes another one after this method returns.
                using (App.DatabaseAccess regedit = new App.DatabaseAccess("telvolio"))
                {
                    bool done = regedit.BackupDatabase("PostRestore", filename);
                }

                // ex.ToString() puts the exception type, message and stack trace into the log
                // entry.
                eventLog1.WriteEntry("FFL Tools database failed to restore. Error: " + ex.ToString(), EventLogEntryType.Error, 7);
                ret = false;
            }

            return (ret);
        }
        #endregion

        /// <summary>
        /// Clean up unnecessary resources
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The constructor leaves components null and nothing shown assigns it, so here only
            // base.Dispose releases resources.
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize the component
        /// </summary>
        private void InitializeComponent()
        {
            this.eventLog1 = new System.Diagnostics.EventLog();
            ((System.ComponentModel.ISupportInitialize)(this.eventLog1)).BeginInit();
            // 
            // BraroTor
            // 
            this.ServiceName = "FFL Tools Backup";
            ((System.ComponentModel.ISupportInitialize)(this.eventLog1)).EndInit();
        }
    }
}

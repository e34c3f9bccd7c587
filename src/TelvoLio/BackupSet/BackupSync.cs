/*
 * Reads backup settings through a shared DBConnect when constructed, then decides once whether
 * this machine manages backups by comparing the stored backup host with the configured database
 * path or the SQL host's JNDB instance. That flag gates DoSync and DoRetention; DoBackup and
 * DoSave run regardless. DoBackup writes a full SMO database backup to a given file. DoSync pushes
 * files from the local backup folder either to an FTP server ("LAN") or to a folder path ("WAN"),
 * and DoRetention prunes that folder by day name or by count. DoSave writes the public fields
 * back, and UncPath turns a mapped-drive path into its UNC form through WMI.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Management;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using System.Net;

namespace TelvoLio.BackupSet
{
    public class BackupSync:IDisposable
    {
        bool disposed = false;
        /// <summary>
        /// Created at field initialisation, so it exists before the constructor reads settings;
        /// DoSave reuses the same connection.
        /// </summary>
        DBConnect conn = new DBConnect(DBSetting.Default.DBPath);

        #region BackupSyncSetting
        //type
        public string bk_type;
        //Server Address
        public string bk_addr;
        //Back Up Dir
        public string bk_path;
        //User Name
        public string bk_user;
        //Password
        public string bk_pass;
        //Time for retention
        public string bk_retent;
        //Retention Parameter
        public string bk_para;
        //Time for Backup
        public string bk_time;
        //DB Host
        public string bk_dbhost;
        //DB Backup Frequency
        public string bk_frequency;
        //Domain
        public string bk_domain;
        #endregion

        /// <summary>
        /// Reflects only the constructor's comparison; changing bk_dbhost afterwards does not
        /// update it.
        /// </summary>
        public bool Local { get{ return Ismagage; } }
        bool Ismagage;
        string localdir;
        string upDir;

        public BackupSync()
        {
            localdir = AppConfig.LocalBackupPath;
            upDir = "";
            bk_type = InHouse.Common.GetSetting(conn, "Type");
            bk_addr = InHouse.Common.GetSetting(conn, "ServerAddress");
            bk_path = InHouse.Common.GetSetting(conn, "BackUpDir");
            bk_user = InHouse.Common.GetSetting(conn, "User");
            bk_pass = InHouse.Common.GetSetting(conn, "Password");
            bk_retent = InHouse.Common.GetSetting(conn, "RetentionDay");
            bk_para = InHouse.Common.GetSetting(conn, "RetentPara");
            bk_time = InHouse.Common.GetSetting(conn, "BackupTime");
            bk_dbhost = InHouse.Common.GetSetting(conn, "DbBackHost");
            // Only these two reads pass a fallback ("0" and empty); the other keys use
            // GetSetting's two-argument form.
            bk_frequency = InHouse.Common.GetSetting(conn, "DBClean", "0");
            bk_domain = InHouse.Common.GetSetting(conn, "Domain", String.Empty);
            string dbHost = DBConnect.DBSQLHost;
            // Both comparisons are exact, case-sensitive string matches; for example, with
            // DBSQLHost "SRV1" only "SRV1\JNDB" or the exact DBPath enables management.
            if (bk_dbhost.Equals(DBSetting.Default.DBPath) || bk_dbhost.Equals(dbHost + @"\JNDB"))
                Ismagage = true;
            else
                Ismagage = false;
        }

        /// <summary>
        /// Holds no resources of its own, so it only records that disposal has happened.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
            }
            disposed = true;
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        #endregion IDisposable Members

        #region Private Methods

        /// <summary>
        /// Asks the server for the remote file's size first; a successful answer means the file is
        /// already there and nothing is uploaded. Only a "file unavailable" reply triggers the
        /// upload. Other WebExceptions are swallowed, while other exception types reach the caller.
        /// </summary>
        private static void FTPUploadFile(string addr, string user, string pass, string path, string filename)
        {
            FtpWebRequest ftpRequest = (FtpWebRequest)WebRequest.Create(addr + path + "/" + Path.GetFileName(filename));
            ftpRequest.Credentials = new NetworkCredential(user, pass);
            ftpRequest.Method = WebRequestMethods.Ftp.GetFileSize;
            try
            {
                //Open Connection
                using (FtpWebResponse fTPStatus = (FtpWebResponse)ftpRequest.GetResponse())
                {
                }
            }
            catch (WebException ex)
            {
                //directory doesnot exist, create the backup directory first
                if ((((FtpWebResponse)ex.Response).StatusCode ==
               FtpStatusCode.ActionNotTakenFileUnavailable))
                {
                    using (WebClient tmpClt = new WebClient())
                    {
                        tmpClt.Credentials = new NetworkCredential(user, pass);

                        byte[] responseArray = tmpClt.UploadFile(addr + path + "/" + new FileInfo(filename).Name, WebRequestMethods.Ftp.UploadFile, filename);
                    }
                }
            }
        }
        #endregion

        public void DoSync()
        {
            if (Ismagage)
            {
                switch (bk_type)
                {
                    case "Local":
                        break;
                    case "LAN":
                        try
                        {
                            // Lists files recursively; the inner catch lets one failed file not
                            // stop the rest, and the outer catch hides a missing or unreadable
                            // local folder.
                            string[] files = Directory.GetFiles(localdir, "*.*", SearchOption.AllDirectories);
                            for (int i = 0; i < files.Length; i++)
                            {
                                string file = files[i];
                                try
                                {
                                    FTPUploadFile(bk_addr, bk_user, bk_pass, bk_path, file);
                                }
                                catch
                                {
                                }
                            }
                        }
                        catch
                        {
                        }
                        break;
                    case "WAN":
                        // The destination is found by swapping the localdir prefix, so with
                        // localdir "D:\Bak" and upDir "\\srv\share", "D:\Bak\a\x.bak" becomes
                        // "\\srv\share\a\x.bak". Replace is case-sensitive and swaps every
                        // occurrence.
                        upDir = bk_addr;
                        try
                        {
                            string[] files = Directory.GetFiles(localdir, "*.*", SearchOption.AllDirectories);
                            for (int i = 0; i < files.Length; i++)
                            {
                                string file = files[i];
                                try
                                {
                                    // Existing copies are never overwritten; if the target
                                    // subfolder is missing, File.Copy throws and that file is
                                    // skipped.
                                    if (!File.Exists(file.Replace(localdir, upDir)))
                                    {
                                        File.Copy(file, file.Replace(localdir, upDir));
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                        catch
                        {
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        public bool DoSave()
        {
            try
            {
                bool ret0 = InHouse.Common.SaveSetting(conn, "Type", bk_type);
                bool ret1 = InHouse.Common.SaveSetting(conn, "ServerAddress", bk_addr);
                // Every save must report success; an exception or any false result turns the
                // result into false.
                bool ret = InHouse.Common.SaveSetting(conn, "BackUpDir", bk_path);
                bool ret2 = InHouse.Common.SaveSetting(conn, "User", bk_user);
                bool retPass = InHouse.Common.SaveSetting(conn, "Password", bk_pass);
                bool ret3 = InHouse.Common.SaveSetting(conn, "RetentionDay", bk_retent);
                bool ret4 = InHouse.Common.SaveSetting(conn, "RetentPara", bk_para);
                bool ret5 = InHouse.Common.SaveSetting(conn, "BackupTime", bk_time);
                bool ret6 = InHouse.Common.SaveSetting(conn, "DBClean", bk_frequency);
                bool ret7 = InHouse.Common.SaveSetting(conn, "Domain", bk_domain);


                // Every SaveSetting call has already run before the && chain, so one false result
                // does not stop the later keys from being written.
                return ret0 && ret1 && ret && ret2 && retPass && ret3 && ret4 && ret5 && ret6 && ret7;
            }
            catch
            {
                return false;
            }
        }

        public void DoRetention()
        {
            if (Ismagage)
            {
                // "1" keeps files whose names start with one of the last bk_para days, "2" keeps
                // the newest bk_para files, and any other value does nothing.
                switch (bk_retent)
                {
                    case "0":
                        break;
                    case "1":
                        if (!Directory.Exists(localdir))
                            return;
                        // bk_para must parse as an integer: text throws FormatException and a
                        // negative value fails the array size. With "3", the list holds today's,
                        // yesterday's and the day before's month-day strings.
                        string[] namelist = new string[int.Parse(bk_para)];
                        for (int i = 0; i < namelist.Length; i++)
                        {
                            namelist[i] = (DateTime.Today.AddDays(-i)).ToString("MM-dd");
                        }
                        // Only the top level of localdir is examined, unlike DoSync's recursive
                        // listing; the ordering does not affect which files this branch deletes.
                        FileInfo[] filelist = (new DirectoryInfo(localdir)).GetFiles().OrderByDescending(f => f.CreationTime).ToArray();
                        for (int i = 0; i < filelist.Length; i++)
                        {
                            // Matches on the first five name characters only, so the year is
                            // ignored, and a name shorter than five characters makes Substring
                            // throw.
                            if (!namelist.Contains(filelist[i].Name.Substring(0, 5)))
                                File.Delete(filelist[i].FullName);
                        }
                        break;
                    case "2":
                        if (!Directory.Exists(localdir))
                            return;
                        int num = int.Parse(bk_para);
                        FileInfo[] filelist2 = (new DirectoryInfo(localdir)).GetFiles().OrderByDescending(f => f.CreationTime).ToArray();
                        // Files are sorted newest first by creation time, so with five files and
                        // bk_para "2", indexes 2 to 4 are deleted.
                        if (int.Parse(bk_para) < filelist2.Length)
                        {
                            for (int i = int.Parse(bk_para); i < filelist2.Length; i++)
                            {
                                File.Delete(filelist2[i].FullName);
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Not gated by Ismagage. It uses the data source and SQL login from
        /// DB.BuildConnectionString, and SQL Server resolves backUpFile on its own machine.
        /// </summary>
        public void DoBackup(string backUpFile)
        {
            SqlConnectionStringBuilder csb = DB.BuildConnectionString();
            ServerConnection sqlConnection = new ServerConnection(csb.DataSource, csb.UserID, csb.Password);
            Server server = new Server(sqlConnection);
            Backup backup = new Backup();
            backup.Action = BackupActionType.Database;
            backup.Database = DBSetting.Default.DBInitialCatalog;
            BackupDeviceItem device = new BackupDeviceItem(backUpFile, DeviceType.File);
            backup.Devices.Add(device);
            backup.LogTruncation = BackupTruncateLogType.Truncate;
            try
            {
                backup.SqlBackup(server);
                // The connection is closed on success and on failure; the bare throw keeps the
                // original exception and stack.
                sqlConnection.Disconnect();
            }
            catch
            {
                sqlConnection.Disconnect();
                throw;
            }
        }
    }

    public static class Extensions
    {
        /// <summary>
        /// UNC paths and paths on non-network drives come back unchanged. A mapped path such as
        /// "Z:\bk\a.bak", where Z: maps to "\\srv\share", becomes "\\srv\share\bk\a.bak" through
        /// the drive's ProviderName.
        /// </summary>
        public static String UncPath(this FileInfo fileInfo)
        {
            string path = fileInfo.FullName;
            if (path.StartsWith(@"\\"))
                return path;
            if (new DriveInfo(Path.GetPathRoot(path)).DriveType != DriveType.Network)
                return path;
            string networkShareLocalDriveLetter = Path.GetPathRoot(path).Substring(0, 2);
            string networkSharePath;
            using (var networkShare = new ManagementObject())
            {
                string networkShareUncPath = string.Format(@"Win32_MappedLogicalDisk='{0}'", networkShareLocalDriveLetter);
                networkShare.Path = new ManagementPath(networkShareUncPath);
                networkSharePath = (string)networkShare["ProviderName"];
            }
            // Replace swaps every occurrence of the drive letter text, not just the leading root.
            return path.Replace(networkShareLocalDriveLetter, networkSharePath);
        }
    }
}

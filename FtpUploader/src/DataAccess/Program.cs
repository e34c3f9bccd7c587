/*
 * Uploads the files in a local folder and can then prune that folder. The constructor does all the
 * work: it reads the transfer mode from the settings, sends the top-level files matching one
 * pattern by FTP or by file copy, and, if no failure was flagged, deletes old local files by age
 * or by count. TryUpload returns true when any step failed. UploadFiles does the FTP session, and
 * PruneOldFiles does the cleanup; both read the same source folder field.
 */
using System;
using System.IO;
using System.Linq;
using EnterpriseDT.Net.Ftp;

namespace DataAccess
{
    /// <summary>
    /// Creating an instance runs the upload and cleanup at once. Dispose releases nothing; it only
    /// sets a flag.
    /// </summary>
    internal sealed class FtpUploader : IDisposable
    {
        private bool disposed;
        private UploadSettings settings = new UploadSettings();
        /// <summary>
        /// Local folder that is both uploaded from and pruned.
        /// </summary>
        private readonly string sourcefilepath = StringTable.Get(7427);
        /// <summary>
        /// Set from settings.Destination in the copy branch and used as the prefix that replaces
        /// the source path.
        /// </summary>
        private string targetfilepath = string.Empty;

        public FtpUploader()
        {
            // Field initializers run before this call, so settings and sourcefilepath are already
            // set when StartUp reads them.
            StartUp();
        }

        private void StartUp()
        {
            // An empty TransferMode skips everything. Cleanup runs only when TryUpload returns
            // false.
            if (!String.IsNullOrEmpty(settings.TransferMode))
            {
                if (!TryUpload())
                {
                    // This log is written on the path where no failure was flagged, before any
                    // cleanup.
                    AppLog.WriteLog(StringTable.Get(7647), StringTable.Get(3516), ResourceBlob.ReadInt32(1372));
                    if (!String.IsNullOrEmpty(settings.CleanupMode))
                    {
                        PruneOldFiles();
                        AppLog.WriteLog(StringTable.Get(7728), StringTable.Get(3516), ResourceBlob.ReadInt32(1376));
                    }
                }
            }
        }       // End of StartUp()

        /// <summary>
        /// The disposing argument is ignored, and a repeat call changes nothing.
        /// </summary>
        protected void MarkDisposed(bool disposing)
        {
            if (!disposed)
            {
                disposed = true;
            }
        }
        public void Dispose()
        {
            MarkDisposed(true);
            GC.SuppressFinalize(this);
        }

        public bool TryUpload()
        {
            // Starts false and becomes true on any caught failure, so a transfer mode that matches
            // neither branch returns false.
            bool errorBool = false;
            string transferMode = settings.TransferMode;

            if (transferMode == StringTable.Get(7878))
            {
                if (!String.IsNullOrEmpty(settings.Destination))
                {
                    try
                    {
                        // The inner catch logs the message from a failed FTP transfer, and the
                        // outer catch only sets the flag.
                        try
                        {
                            UploadFiles(settings.Destination, settings.UserName, settings.Password, settings.RemoteFolder, sourcefilepath);
                        }
                        catch (Exception ex)
                        {
                            errorBool = true;
                            AppLog.WriteLog(StringTable.Get(7894) + ex.Message, StringTable.Get(1386), ResourceBlob.ReadInt32(1396));
                        }
                    }
                    catch
                    {
                        errorBool = true;
                    }
                }
            }
            else if (transferMode == StringTable.Get(7885))
            {
                // Use the impersonation account if a domain is populated
                try
                {
                    if (!String.IsNullOrEmpty(settings.Domain))
                    {
                        // The target path is found by swapping the source prefix in each file
                        // path, so with source C:\a and destination D:\out the file C:\a\x.bak is
                        // copied to D:\out\x.bak.
                        targetfilepath = settings.Destination;
                        // When Domain is set but UserName is empty, nothing is copied and no
                        // failure is flagged.
                        if (!String.IsNullOrEmpty(settings.UserName))
                        {
                            // Copying happens under the account given in the settings and reverts
                            // when the using block ends.
                            using (new BackupDB.Impersonator(settings.UserName, settings.Domain, settings.Password))
                            {
                                foreach (var file in Directory.GetFiles(sourcefilepath, StringTable.Get(7925), SearchOption.TopDirectoryOnly))
                                {
                                    try
                                    {
                                        // A file that already exists at the target is skipped, not
                                        // overwritten. One failed copy is logged and the loop goes
                                        // on with the next file.
                                        if (!File.Exists(file.Replace(sourcefilepath, targetfilepath)))
                                        {
                                            File.Copy(file, file.Replace(sourcefilepath, targetfilepath));
                                        }

                                    }
                                    catch (Exception ex)
                                    {
                                        errorBool = true;
                                        AppLog.WriteLog(StringTable.Get(7936) + ex.Message, StringTable.Get(1386), ResourceBlob.ReadInt32(1416));
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        targetfilepath = settings.Destination;
                        foreach (var file in Directory.GetFiles(sourcefilepath, StringTable.Get(7925), SearchOption.TopDirectoryOnly))
                        {
                            try
                            {
                                if (!File.Exists(file.Replace(sourcefilepath, targetfilepath)))
                                {
                                    File.Copy(file, file.Replace(sourcefilepath, targetfilepath));
                                }
                            }
                            catch (Exception ex)
                            {
                                errorBool = true;
                                AppLog.WriteLog(StringTable.Get(7936) + ex.Message, StringTable.Get(1386), ResourceBlob.ReadInt32(1436));
                            }
                        }
                    }
                }
                catch
                {
                    // Covers failures outside the per-file handlers, such as a missing source
                    // folder in Directory.GetFiles.
                    errorBool = true;
                }
            }

            return errorBool;
        }       // End of TryUpload()

        /// <summary>
        /// Opens one binary FTP session, uploads each matching top-level file under its bare file
        /// name, and always closes the connection in finally.
        /// </summary>
        private static void UploadFiles(string targetserver, string targetlogin, string targetpassword, string targetfolder, string uploadfilepath)
        {
            FTPConnection ftpConnection = new FTPConnection();
            try
            {
                // If a fixed slice of the address matches a set prefix, the address is cut at a
                // set offset before it is used.
                if (targetserver.Substring(ResourceBlob.ReadInt32(1448), ResourceBlob.ReadInt32(1452)).ToLower() == StringTable.Get(7969))
                {
                    targetserver = targetserver.Substring(ResourceBlob.ReadInt32(1456));
                }
                ftpConnection.ServerAddress = targetserver;
                ftpConnection.UserName = targetlogin;
                ftpConnection.Password = targetpassword;
                ftpConnection.TransferType = FTPTransferType.BINARY;
                ftpConnection.Connect();
                try
                {
                    // A failure to change folder is ignored, so files then go to whatever folder
                    // the session is in.
                    ftpConnection.ChangeWorkingDirectory(targetfolder);
                }
                catch { }
                bool targetdirExists = ftpConnection.DirectoryExists(targetfolder);

                // The first failed upload stops the remaining files. The exception is passed on,
                // so TryUpload flags FTP upload failures.
                try
                {
                    foreach (var uploadfile in Directory.GetFiles(uploadfilepath, StringTable.Get(7925), SearchOption.TopDirectoryOnly))
                    {
                        ftpConnection.UploadFile(uploadfile, Path.GetFileName(uploadfile));
                    }
                }
                catch { throw; }
            }
            catch { throw; }
            finally
            {
                ftpConnection.Close();
            }
        }       // End of UploadFiles

        /// <summary>
        /// Each mode has an empty catch, so a non-numeric RetentionValue makes int.Parse throw and
        /// nothing is deleted.
        /// </summary>
        public void PruneOldFiles()
        {
            string cleanupMode = settings.CleanupMode;
            if (cleanupMode == StringTable.Get(7982))
            {
                return;
            }

            if (cleanupMode == StringTable.Get(7989))
            {
                // Remove backups older than the configured number of days
                try
                {
                    if (Directory.Exists(sourcefilepath))
                    {
                        DateTime now = DateTime.Now;
                        // The retention value is scaled by a stored factor and added to the
                        // current time to give the cutoff.
                        DateTime cutoff = now.AddDays(int.Parse(settings.RetentionValue) * ResourceBlob.ReadInt32(1476));
                        // The sort order does not affect this mode, because each file is checked
                        // against the cutoff on its own.
                        FileInfo[] files = new DirectoryInfo(sourcefilepath).GetFiles().OrderByDescending(f => f.LastWriteTime).ToArray();
                        foreach (FileInfo file in files)
                        {
                            if (file.LastWriteTime < cutoff)
                            {
                                File.Delete(file.FullName);
                            }
                        }
                    }
                }
                catch { }
            }
            else if (cleanupMode == StringTable.Get(7996))
            {
                // Keep only the newest configured number of backups
                try
                {
                    if (Directory.Exists(sourcefilepath))
                    {
                        int keepCount = int.Parse(settings.RetentionValue);
                        FileInfo[] files = new DirectoryInfo(sourcefilepath).GetFiles().OrderByDescending(f => f.LastWriteTime).ToArray();
                        if (files.Length > keepCount)
                        {
                            // Files are ordered newest first, so the files from index keepCount on
                            // are the oldest ones. With keepCount 3 and five files, indexes 3 and
                            // 4 are deleted.
                            for (int index = keepCount; index < files.Length; index++)
                            {
                                File.Delete(files[index].FullName);
                            }
                        }
                    }
                }
                catch { }
            }
        }       // End of PruneOldFiles
    }
}

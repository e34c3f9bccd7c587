/*
 * Restores a database from a compressed backup fetched over FTP, and all of this work runs inside
 * the constructor. RunRestore reads a backup file name and a flag through DatabaseAccess and calls
 * DownloadBackup only when the flag matches a fixed value and the name is non-empty. A downloaded
 * file is gunzipped, and a backup is taken before and after RestoreDatabase replaces the target
 * through SQL Server Management Objects. Every step reports through WriteEventLog, and
 * RestoreDatabase stores its chosen target in the static databaseName, which all instances share.
 */
using EnterpriseDT.Net.Ftp;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.ServiceProcess;

namespace App
{
	internal sealed class FtpBackupRestorer : IDisposable
	{
		private bool disposedValue;

		/// <summary>
		/// Set by RestoreDatabase on every call from the backup file name, so concurrent restores
		/// overwrite each other's value.
		/// </summary>
		private static string databaseName;

		/// <summary>
		/// The FTP server and login are read once per instance and used only by DownloadBackup.
		/// </summary>
		private string ftpServer = StringResources.GetString(4613);

		private string ftpUser = StringResources.GetString(4656);

		private string ftpPassword = StringResources.GetString(4699);

		public FtpBackupRestorer()
		{
			Initialize();
		}

		private void Initialize()
		{
			// Any exception from logging or restoring is swallowed here, so construction always
			// completes, whether or not the restore did.
			try
			{
				WriteEventLog(StringResources.GetString(4966), StringResources.GetString(2832), IntegerConstants.GetInt(704));
				RunRestore();
			}
			catch
			{
			}
		}

		[DebuggerStepThrough]
		protected void DisposeCore(bool disposing)
		{
			disposedValue = true;
		}

		[DebuggerStepThrough]
		public void Dispose()
		{
			DisposeCore(true);
			GC.SuppressFinalize(this);
		}

		private void RunRestore()
		{
			WriteEventLog(StringResources.GetString(5029), StringResources.GetString(2832), IntegerConstants.GetInt(720));
			bool restored;
			DatabaseAccess database = new DatabaseAccess(StringResources.GetString(3785));
			string backupFile = database.GetValue(StringResources.GetString(3940));
			string restoreFlag = database.GetValue(StringResources.GetString(3959));
			WriteEventLog(StringResources.GetString(5074) + backupFile + StringResources.GetString(5103) + restoreFlag, StringResources.GetString(2832), IntegerConstants.GetInt(724));
			// When either condition fails, the method ends after the log line above and nothing is
			// downloaded.
			if (restoreFlag == StringResources.GetString(3982) && !string.IsNullOrEmpty(backupFile))
			{
				try
				{
					WriteEventLog(StringResources.GetString(5134), StringResources.GetString(2832), IntegerConstants.GetInt(736));
					bool downloaded = DownloadBackup(backupFile);
					if (downloaded)
					{
						// The compressed file's name comes from swapping one substring of the
						// stored name for another. The decompressed output below uses the reverse
						// swap, so the two local files differ only in that substring.
						string fileName = backupFile.Replace(StringResources.GetString(4047), StringResources.GetString(4038));
						if (File.Exists(StringResources.GetString(3997) + fileName))
						{
							FileStream input = File.OpenRead(StringResources.GetString(3997) + fileName);
							FileStream output = File.Create(StringResources.GetString(3997) + backupFile.Replace(StringResources.GetString(4038), StringResources.GetString(4047)));
							GZipStream gzip = new GZipStream(input, CompressionMode.Decompress);
							try
							{
								try
								{
									int value;
									// Copies one byte at a time until ReadByte returns -1 at end
									// of stream.
									while ((value = gzip.ReadByte()) != -1)
									{
										output.WriteByte((byte)value);
									}
								}
								catch
								{
									throw;
								}
							}
							finally
							{
								// The streams are closed and the compressed file deleted even when
								// decompression throws. The rethrow then reaches the outer catch,
								// which logs the message and skips the restore.
								gzip.Close();
								input.Close();
								output.Close();
								File.Delete(StringResources.GetString(3997) + fileName);
							}
							bool cleared = database.UpdateRecord(StringResources.GetString(3940), "");
							// The restore runs only if this first backup reports success.
							// Otherwise the method ends without logging anything further.
							if (database.BackupDatabase(StringResources.GetString(4450), StringResources.GetString(3785)))
							{
								restored = RestoreDatabase(StringResources.GetString(3997) + backupFile);
								if (restored)
								{
									WriteEventLog(StringResources.GetString(4465) + backupFile + StringResources.GetString(4516), StringResources.GetString(2832), IntegerConstants.GetInt(752));
								}
								else
								{
									WriteEventLog(StringResources.GetString(4465) + backupFile + StringResources.GetString(4537), StringResources.GetString(2832), IntegerConstants.GetInt(756));
								}
								// A second backup runs whatever the restore's outcome. The result
								// is then stored as "True" or "False" through UpdateRecord.
								bool backedUp = database.BackupDatabase(StringResources.GetString(1748), StringResources.GetString(3785));
								database.UpdateRecord(StringResources.GetString(4056), restored.ToString());
							}
						}
					}
					else
					{
						WriteEventLog(StringResources.GetString(5179) + backupFile + StringResources.GetString(5232), StringResources.GetString(426), IntegerConstants.GetInt(760));
					}
				}
				catch (Exception ex)
				{
					WriteEventLog(StringResources.GetString(5235) + ex.Message + StringResources.GetString(5232), StringResources.GetString(426), IntegerConstants.GetInt(764));
				}
			}
		}

		private bool DownloadBackup(string backupFile)
		{
			WriteEventLog(StringResources.GetString(5258) + backupFile + StringResources.GetString(5232), StringResources.GetString(426), IntegerConstants.GetInt(768));
			bool downloaded = false;
			// This uses the same substitution as RunRestore, and the download is saved under the
			// same local prefix. That puts it exactly where RunRestore looks for the compressed
			// file.
			string remoteFile = backupFile.Replace(StringResources.GetString(4047), StringResources.GetString(4038));
			using (DatabaseAccess database = new DatabaseAccess(StringResources.GetString(3785)))
			{
				FTPConnection ftp = new FTPConnection();
				try
				{
					try
					{
						ftp.ServerAddress = ftpServer;
						ftp.UserName = ftpUser;
						ftp.Password = ftpPassword;
						ftp.TransferType = FTPTransferType.BINARY;
						ftp.Connect();
						// The remote folder is read only after connecting. If it is empty, the
						// method returns false, and the finally block still closes the connection.
						string remoteFolder = database.GetValue(StringResources.GetString(4320));
						if (string.IsNullOrEmpty(remoteFolder))
						{
							return downloaded;
						}
						ftp.ChangeWorkingDirectory(remoteFolder);
						if (ftp.Exists(remoteFile))
						{
							ftp.DownloadFile(StringResources.GetString(3997) + remoteFile, remoteFile);
							downloaded = true;
						}
					}
					catch (Exception ex)
					{
						// Connection, directory and transfer errors are logged here and leave the
						// result false. RunRestore then logs its own download-failure entry.
						WriteEventLog(StringResources.GetString(5291) + ex.Message + StringResources.GetString(5232), StringResources.GetString(426), IntegerConstants.GetInt(784));
					}
				}
				finally
				{
					ftp.Close();
				}
			}
			return downloaded;
		}

		public static bool RestoreDatabase(string backupPath)
		{
			bool restored;
			// The target database is picked from a fixed-position slice of the file name, and any
			// unmatched slice falls back to the default database. A name shorter than that slice
			// makes Substring throw outside the try. The exception then propagates to RunRestore's
			// catch.
			string prefix = Path.GetFileName(backupPath).Substring(IntegerConstants.GetInt(788), IntegerConstants.GetInt(792));
			if (prefix == StringResources.GetString(4341))
			{
				databaseName = StringResources.GetString(1680);
			}
			else if (prefix == StringResources.GetString(2261))
			{
				databaseName = StringResources.GetString(1707);
			}
			else if (prefix == StringResources.GetString(4348))
			{
				databaseName = StringResources.GetString(1714);
			}
			else
			{
				databaseName = StringResources.GetString(3785);
			}
			try
			{
				ServerConnection connection = new ServerConnection(Environment.MachineName + StringResources.GetString(4355));
				connection.DatabaseName = StringResources.GetString(4374);
				Server server = new Server(connection);
				Restore restore = new Restore();
				restore.Action = RestoreActionType.Database;
				restore.Database = databaseName;
				// Applying this swap to the path passed in by RunRestore yields the decompressed
				// output file's path. ReplaceDatabase lets the restore overwrite an existing
				// database of the same name.
				BackupDeviceItem device = new BackupDeviceItem(backupPath.Replace(StringResources.GetString(4038), StringResources.GetString(4047)), DeviceType.File);
				restore.Devices.Add(device);
				restore.ReplaceDatabase = true;
				restore.SqlRestore(server);
				restored = true;
			}
			catch (Exception ex)
			{
				// The full exception text, not just its message, is logged before returning false.
				WriteEventLog(StringResources.GetString(5322) + ex, StringResources.GetString(2832), IntegerConstants.GetInt(812));
				restored = false;
			}
			return restored;
		}

		public static void WriteEventLog(string message, string entryKind, int eventId)
		{
			// A new EventLog is created per call. Each entry kind that is not one of the three
			// compared values falls through to the last entry type. Write failures are swallowed,
			// so logging never throws to callers, and the log is disposed in finally.
			EventLog eventLog = new EventLog();
			eventLog.Log = StringResources.GetString(2920);
			eventLog.Source = StringResources.GetString(2987);
			try
			{
				if (entryKind == StringResources.GetString(659))
				{
					eventLog.WriteEntry(message, (EventLogEntryType)IntegerConstants.GetInt(820), eventId);
				}
				else if (entryKind == StringResources.GetString(2832))
				{
					eventLog.WriteEntry(message, (EventLogEntryType)IntegerConstants.GetInt(824), eventId);
				}
				else if (entryKind == StringResources.GetString(426))
				{
					eventLog.WriteEntry(message, (EventLogEntryType)IntegerConstants.GetInt(828), eventId);
				}
				else
				{
					eventLog.WriteEntry(message, (EventLogEntryType)IntegerConstants.GetInt(832), eventId);
				}
			}
			catch
			{
			}
			finally
			{
				eventLog.Dispose();
			}
		}
	}
}

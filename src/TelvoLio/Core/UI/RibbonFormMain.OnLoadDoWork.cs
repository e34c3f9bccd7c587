/*
 * Runs a background load that checks some gates and reloads two tables. When a loaded table
 * differs from its stored copy in the database connection, the loaded table is written back. It
 * then matches a local folder against a file list: it deletes local files that have no matching
 * row, and downloads files that are missing or whose hash differs. Any exception ends the run
 * without reporting.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using DevComponents.DotNetBar;
using Singletons;

namespace TelvoLio.Core.UI
{
	public partial class RibbonFormMain : RibbonForm
	{
		private void OnLoadDoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				InstanceHolder1296.Invoke(csvTimer);
				if (!SelfHolder107.Call())
				{
					return;
				}
				// Setting e.Cancel marks the run as cancelled for the worker's completion event,
				// and the rest of the work is skipped.
				if (BackgroundWorkerQuaternary.CancellationPending)
				{
					e.Cancel = true;
					return;
				}
				if (InstanceHolder0914.Call())
				{
					InstanceHolder0922.Call(errorReporter.BuildMessage(StringResources.GetString(334829), IntConstants.GetFlag(93744) != 0, IntConstants.GetFlag(93748) != 0, "", ""));
					StaticHolder070.Invoke(InstanceHolder0106.Call(), StringResources.GetString(206648));
					// An empty freshly loaded table ends the whole handler, so the client list and
					// file steps after it never run.
					if (InstanceHolder0106.Call().Rows.Count == 0)
					{
						return;
					}
					if (Verbena.Invoke(databaseConnection, StringResources.GetString(206648)))
					{
						DataTable cSData = SingletonHolder141.Invoke(databaseConnection, StringResources.GetString(334896), IntConstants.GetFlag(93752) != 0, IntConstants.GetFlag(93756) != 0, "", "", "", IntConstants.GetFlag(93760) != 0);
						// The stored copy is replaced only when row count or any cell differs by
						// position, so an unchanged table causes no writes.
						if (!AreTablesEqual(InstanceHolder0106.Call(), cSData))
						{
							cSData = InstanceHolder0106.Call();
							InstanceHolder1204.Invoke(cSData);
							ApplyExtendedFeatures(true);
							bool k = StaticHolder096.Invoke(databaseConnection, cSData, true);
						}
					}

					Lantern.Call(errorReporter.BuildMessage(StringResources.GetString(334959), IntConstants.GetFlag(93772) != 0, IntConstants.GetFlag(93776) != 0, "", ""));
					StaticHolder070.Invoke(SingletonHolder098.Call(), StringResources.GetString(316287));
					if (SingletonHolder098.Call().Rows.Count == 0)
					{
						return;
					}
					if (Verbena.Invoke(databaseConnection, StringResources.GetString(316287)))
					{
						DataTable clientListData = SingletonHolder141.Invoke(databaseConnection, StringResources.GetString(335117), IntConstants.GetFlag(93780) != 0, IntConstants.GetFlag(93784) != 0, "", "", "", IntConstants.GetFlag(93788) != 0);
						// Any rows returned by this comparison trigger a write of every row of the
						// loaded table, one call per row.
						if (InstanceHolder954.Call(this, SingletonHolder098.Call(), clientListData).Rows.Count > 0)
						{
							clientListData = SingletonHolder098.Call();
							InstanceHolder1204.Invoke(clientListData);
							ApplyDatabaseFeatures(false);
							foreach (DataRow r in clientListData.Rows)
							{
								InstanceHolder1087.Invoke(databaseConnection, r);
							}
						}
						SingletonHolder037.Invoke(clientListData);

						clientListData = SingletonHolder141.Invoke(databaseConnection, StringResources.GetString(335305), IntConstants.GetFlag(93800) != 0, IntConstants.GetFlag(93804) != 0, "", "", "", IntConstants.GetFlag(93808) != 0);
						string[] localFiles = Directory.GetFiles(StringResources.GetString(186290), StringResources.GetString(335428));
						for (int i = 0; i < localFiles.Length; i++)
						{
							string localFile = localFiles[i];
							string filter = string.Concat(StringResources.GetString(268119), Path.GetFileName(localFile), StringResources.GetString(36863));
							DataRow[] matches = clientListData.Select(filter);
							// When no row matches the file name, matches[0] throws and the catch
							// deletes the file. A failure of the call itself also deletes it.
							try
							{
								Holder021.Call(StringResources.GetString(335443), Convert.ToString(matches[0][IntConstants.GetFlag(93820)]));
							}
							catch
							{
								File.Delete(localFile);
							}
						}

						for (int j = 0; j < clientListData.Rows.Count; j++)
						{
							DataRow row = clientListData.Rows[j];
							string fileName = Convert.ToString(row[StringResources.GetString(106246)]);
							string localPath = InstanceHolder10910.Call(StringResources.GetString(186290), fileName);
							// Rows whose name resolves outside the local folder are skipped. For
							// example, a name starting with "..\" never produces a download
							// target.
							if (!IsPathInsideFolder(StringResources.GetString(186290), localPath))
							{
								continue;
							}
							string remotePath = InstanceHolder10910.Call(StringResources.GetString(335484), fileName);
							// A missing file is fetched, and download errors are ignored. Either
							// way the loop moves to the next row, so the hash check runs only for
							// files that already existed.
							if (!File.Exists(localPath))
							{
								using (WebClient client = new WebClient())
								{
									try
									{
										client.DownloadFile(remotePath, localPath);
									}
									catch
									{
									}
								}
								continue;
							}
							// An existing file is fetched again only when its computed hash
							// differs from the hash text stored in the row.
							if (!StringEquality.Call(ComputeFileHash(localPath, InstanceHolder0564.Call()), Convert.ToString(row[StringResources.GetString(106280)])))
							{
								using (WebClient client = new WebClient())
								{
									try
									{
										client.DownloadFile(remotePath, localPath);
									}
									catch
									{
									}
								}
							}
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Compares absolute, case-insensitive paths and returns false when either path cannot be
		/// resolved. A null or empty base means the current directory.
		/// </summary>
		private static bool IsPathInsideFolder(string baseFolder, string path)
		{
			try
			{
				string fullBase = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
				// The trailing separator stops prefix false-positives. Without it, base "C:\data"
				// would accept "C:\database\x".
				if (!fullBase.EndsWith(Path.DirectorySeparatorChar.ToString()) && !fullBase.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
				{
					fullBase += Path.DirectorySeparatorChar;
				}
				string fullPath = Path.GetFullPath(path);
				return fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Compares rows pairwise by index, so the same rows in a different order count as unequal.
		/// Column names and types are not compared, and both tables must be non-null.
		/// </summary>
		private bool AreTablesEqual(DataTable table1, DataTable table2)
		{
			var result = true;
			if (table1.Rows.Count != table2.Rows.Count)
			{
				return false;
			}

			for (int x = 0; x < table1.Rows.Count; ++x)
			{
				var data1 = table1.Rows[x].ItemArray;
				var data2 = table2.Rows[x].ItemArray;

				// Cells are compared with default object equality, so boxed 5 equals boxed 5, but
				// Int32 5 and Int64 5 differ.
				if (!Enumerable.SequenceEqual(data1, data2))
				{
					return result = false;
				}
			}

			return result;
		}
	}
}

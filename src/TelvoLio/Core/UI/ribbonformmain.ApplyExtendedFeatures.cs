/*
 * Runs query texts from resource strings against the database through the shared dataAccess
 * object, and backs up a database to a file through SMO. The two feature methods run an optional
 * forced query, then a scalar check that, when false, runs two more queries. The remote update
 * method, when its own check is false, downloads script text, splits it into batches and runs them
 * over a separate connection. The feature and update methods swallow any exception.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Net;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TelvoLio.Utility;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using Singletons;

namespace TelvoLio.Core.UI
{
public partial class RibbonFormMain : RibbonForm
{private void ApplyDatabaseFeatures(bool force = false)
	{
		// Any exception is discarded, so a failing query stops the later steps silently and the
		// caller gets no signal.
		try
		{
			if (force)
			{
				var text = StringResources.GetString(316236);
				dataAccess.DoQuery(text, IntConstants.GetFlag(89188) != 0, IntConstants.GetFlag(89192),
					IntConstants.GetFlag(89196), "", "");
			}
			// The scalar result is a guard: the two queries below run only while it reports false.
			if (!dataAccess.ExecuteScalar<bool>(StringResources.GetString(316287), IntConstants.GetFlag(89200) != 0))
			{
				var text2 = StringResources.GetString(316300);
				dataAccess.DoQuery(text2, IntConstants.GetFlag(89204) != 0, IntConstants.GetFlag(89208),
					IntConstants.GetFlag(89212), "", "");
				var text3 = StringResources.GetString(317204);
				dataAccess.DoQuery(text3, IntConstants.GetFlag(89216) != 0, IntConstants.GetFlag(89220),
					IntConstants.GetFlag(89224), "", "");
			}
		}
		catch
		{
		}
	}

	private void ApplyExtendedFeatures(bool force = false)
	{
		try
		{
			if (force)
			{
				var text = StringResources.GetString(317303);
				dataAccess.DoQuery(text, IntConstants.GetFlag(89228) != 0, IntConstants.GetFlag(89232),
					IntConstants.GetFlag(89236), "", "");
			}
			// Same guard pattern as the database features, with different query texts and flags.
			if (!dataAccess.ExecuteScalar<bool>(StringResources.GetString(206648), IntConstants.GetFlag(89240) != 0))
			{
				var text2 = StringResources.GetString(317368);
				dataAccess.DoQuery(text2, IntConstants.GetFlag(89244) != 0, IntConstants.GetFlag(89248),
					IntConstants.GetFlag(89252), "", "");
				var text3 = StringResources.GetString(317854);
				dataAccess.DoQuery(text3, IntConstants.GetFlag(89256) != 0, IntConstants.GetFlag(89260),
					IntConstants.GetFlag(89264), "", "");
			}
		}
		catch
		{
		}
	}

	private void RunRemoteScriptUpdate()
	{
		try
		{
			if (!dataAccess.ExecuteScalar<bool>(StringResources.GetString(317967), IntConstants.GetFlag(89268) != 0))
			{
				var webClient = new WebClient();
				try
				{
					var text = webClient.DownloadString(StringResources.GetString(317984));
					var connectionStringBuilder =
						new SqlConnectionStringBuilder(dataAccess.ConnectString);
					// A key named by a resource string is removed from the connection string
					// before the separate connection is built.
					connectionStringBuilder.Remove(StringResources.GetString(10613));
					var cn = new SqlConnection(connectionStringBuilder.ToString());
					var cmd = new SqlCommand(string.Empty, cn);
					cn.Open();
					text = string.Concat(text, StringResources.GetString(111614));
					var text2 = string.Empty;
					try
					{
						string[] sql =
							text.Split(new[] { StringResources.GetString(63259), StringResources.GetString(4144) }, StringSplitOptions.None);
						// Stepping by two visits only every other chunk of the split, so the
						// chunks between are never used.
						for (var i = 0; i < sql.Length; i += 2)
						{
							var text3 = sql[i];
							// A chunk whose trimmed, lowercased text contains the resource string
							// runs everything buffered so far and then clears the buffer. Other
							// chunks are appended with a separator, and chunks after the last
							// match are never run.
							if (text3.Trim().ToLower().Contains(StringResources.GetString(111621)))
							{
								cmd.CommandText = text2;
								cmd.ExecuteNonQuery();
								text2 = string.Empty;
							}
							else
							{
								text2 = string.Concat(text2, text3, StringResources.GetString(63259));
							}
						}
					}
					finally
					{
						// The connection closes even if a batch throws, and the outer catch then
						// swallows the error.
						cn.Close();
					}
				}
				catch
				{
				}
				finally
				{
					webClient?.Dispose();
				}
			}
		}
		catch
		{
		}
	}


	public static bool BackupDatabase(string backUpFile, string database = "telvolio")
	{
		// Resource text is appended to the configured connection string before parsing, so its
		// keys can add or override values.
		var connectionStringBuilder = new SqlConnectionStringBuilder(
			string.Concat(
				ConfigurationManager.ConnectionStrings[StringResources.GetString(288271)].ConnectionString,
				StringResources.GetString(12118)));
		var connection = new ServerConnection(connectionStringBuilder.DataSource,
			connectionStringBuilder.UserID, connectionStringBuilder.Password);
		var server = new Server(connection);
		var backup = new Backup();
		backup.Action = BackupActionType.Database;
		backup.Database = database;
		var backup2 = backup;
		var device = new BackupDeviceItem(backUpFile, DeviceType.File);
		backup2.Devices.Add(device);
		backup2.LogTruncation = BackupTruncateLogType.Truncate;
		try
		{
			// Disconnect runs on both paths, and the result only reports whether SqlBackup threw.
			backup2.SqlBackup(server);
			connection.Disconnect();
			return true;
		}
		catch
		{
			connection.Disconnect();
			return false;
		}
	}

	/// <summary>
	/// Passes key handling to the base form unchanged.
	/// </summary>
	protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
	{
		return base.ProcessCmdKey(ref msg, keyData);
	}
}
}

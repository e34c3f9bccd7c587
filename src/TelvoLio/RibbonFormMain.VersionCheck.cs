/*
 * Runs as a background worker that compares the installed TelvoLio.exe file version with an
 * integer read from the update server. When the server number is higher, it walks the intervening
 * versions and adds one row per listed file to a shared DataTable with a Downloaded flag. When the
 * server number is not higher, it compares each top-level DLL's MD5 with the server's copy and
 * downloads mismatches to a separate folder. e.Result ends false when a failure is recorded and
 * true otherwise.
 */
using DevComponents.DotNetBar;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Security.Cryptography;

namespace TelvoLio
{
	public partial class RibbonFormMain : RibbonForm
	{
		/// <summary>
		/// The no-connection and cancellation returns skip the final null-to-true step, so e.Result
		/// stays null in those two cases.
		/// </summary>
		private void bwVersionCheck_DoWork(object sender, DoWorkEventArgs e)
		{
			if (!Core.InternetGetConnectedState())
			{
				return;
			}
			if (this.cf97fb1cca05d523f99c981dac888bae6.CancellationPending)
			{
				e.Cancel = true;
				return;
			}
			// If a pending.update marker exists in this folder, all checks are skipped and the run
			// reports true.
			if (!File.Exists(string.Concat(this.cf4b83e32b58c96fc9cb82f409834b53c, "pending.update")))
			{
				if (!Directory.Exists(this.cf4b83e32b58c96fc9cb82f409834b53c))
				{
					Directory.CreateDirectory(this.cf4b83e32b58c96fc9cb82f409834b53c);
				}
				string fileVersion = FileVersionInfo.GetVersionInfo(string.Concat(AppDomain.CurrentDomain.BaseDirectory, "TelvoLio.exe")).FileVersion;
				string[] versionParts = fileVersion.Split(new char[]
				{
					'.'
				});
				int installedVersion = Convert.ToInt32(fileVersion.Replace(".", ""));
				string majorVersion = versionParts[0];
				string versionUrl = string.Concat("https://updates.example/", majorVersion, "/version.txt");
				try
				{
					string latestVersion = new WebClient().DownloadString(versionUrl);
					// The server text must parse as an int; otherwise the outer catch sets
					// e.Result to false.
					this.c78b3f418fa391b3b6a86f9e7578f8ccb = Convert.ToInt32(latestVersion);
					string platform = Environment.Is64BitOperatingSystem ? "x64" : "x86";
					if (installedVersion < this.c78b3f418fa391b3b6a86f9e7578f8ccb)
					{
						this.c1dabd522a97b10d48d702aed7f5801d0 = true;
						// rowIndex starts at -1 and counts only rows added here, yet it indexes
						// Rows directly, so the table must start empty.
						int rowIndex = -1;
						using (WebClient webClient = new WebClient())
						{
							// With installed 1230 and server 1233, versions 1233, 1232 and 1231
							// are tried, and the first (newest) listing of a name is the row kept.
							for (int version = this.c78b3f418fa391b3b6a86f9e7578f8ccb; version > installedVersion; version--)
							{
								string versionPath = string.Concat(majorVersion, platform, "/", version.ToString());
								try
								{
									// The old list is deleted first because FileDownload swallows
									// errors; a failed fetch then makes ReadLines throw into the
									// catch instead of reusing a stale list.
									string listFile = string.Concat(this.cf4b83e32b58c96fc9cb82f409834b53c, "files.txt");
									if (File.Exists(listFile))
									{
										File.Delete(listFile);
									}
									this.FileDownload(string.Concat("https://updates.example/", versionPath, "/files.txt"), listFile);
									foreach (string line in File.ReadLines(listFile))
									{
										// Lines need five fields: name, a second value, subfolder,
										// file name and a flag where "0" means nothing to fetch;
										// shorter lines throw.
										string[] fields = line.Split(new char[]
										{
											','
										});
										// Single quotes are doubled for DataTable filter syntax,
										// so a name like a'b matches literally.
										if (this.c9d0285afad86bf0fc07a8ef6ba47c091.Select(string.Concat("Name = '", fields[0].Replace("'", "''"), "'")).Length == 0)
										{
											DataRowCollection rows = this.c9d0285afad86bf0fc07a8ef6ba47c091.Rows;
											rows.Add(new object[]
											{
												fields[0],
												fields[1],
												version,
												fields[2],
												fields[3],
												fields[4]
											});
											rowIndex++;
											if (fields[4] != "0")
											{
												string folder = string.Concat(this.cf4b83e32b58c96fc9cb82f409834b53c, "\\", fields[2]);
												// A path resolving outside the update folder is
												// never fetched; the file is marked not downloaded
												// and the run fails.
												if (!this.IsInUpdateFolder(folder, fields[3]))
												{
													this.c9d0285afad86bf0fc07a8ef6ba47c091.Rows[rowIndex]["Downloaded"] = false;
													e.Result = false;
												}
												else if (!this.checkDownload(folder, fields[3], versionPath))
												{
													// No matching local copy exists, so
													// cd095c83fab1532f4874c13a835a62b1b is called and
													// its bool sets the flag.
													if (this.cd095c83fab1532f4874c13a835a62b1b(fields[0], folder, fields[3], versionPath))
													{
														this.c9d0285afad86bf0fc07a8ef6ba47c091.Rows[rowIndex]["Downloaded"] = true;
													}
													else
													{
														this.c9d0285afad86bf0fc07a8ef6ba47c091.Rows[rowIndex]["Downloaded"] = false;
														e.Result = false;
													}
												}
												else
												{
													this.c9d0285afad86bf0fc07a8ef6ba47c091.Rows[rowIndex]["Downloaded"] = true;
												}
											}
											else
											{
												this.c9d0285afad86bf0fc07a8ef6ba47c091.Rows[rowIndex]["Downloaded"] = false;
											}
										}
									}
								}
								catch
								{
									e.Result = false;
								}
							}
						}
					}
					else
					{
						bool updated = false;
						string currentUrl = "https://updates.example/current/";
						string[] files = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll", SearchOption.TopDirectoryOnly);
						for (int i = 0; i < files.Length; i++)
						{
							string file = files[i];
							try
							{
								// CRLF is appended because the server's .md5 text is compared
								// verbatim, line ending included.
								string localHash = string.Concat(this.Hash(file, MD5.Create()), "\r\n");
								string fileName = Path.GetFileName(file);
								string serverHash = string.Empty;
								try
								{
									serverHash = new WebClient().DownloadString(string.Concat(currentUrl, fileName.Replace(Path.GetExtension(fileName), ".md5")));
								}
								catch
								{
									// A missing server hash skips that DLL without failing the
									// run.
									continue;
								}
								if (localHash != serverHash)
								{
									string target = string.Concat(this.cd1af290da4923c26d15ed2abebf849a5, Path.GetFileName(file));
									this.FileDownload(string.Concat(currentUrl, Path.GetFileName(file)), target);
									string downloadedHash = string.Concat(this.Hash(target, MD5.Create()), "\r\n");
									// Each mismatching DLL overwrites updated, so only the last
									// one decides whether the marker is written.
									if (serverHash == downloadedHash)
									{
										updated = true;
									}
									else
									{
										File.Delete(target);
										updated = false;
									}
								}
							}
							catch (Exception ex)
							{
								Debug.WriteLine(ex.Message, "DOWNLOAD_ERROR");
							}
						}
						if (updated)
						{
							File.Create(string.Concat(this.cd1af290da4923c26d15ed2abebf849a5, "pending.update")).Close();
						}
					}
				}
				catch
				{
					e.Result = false;
				}
			}
			if (e.Result == null)
			{
				e.Result = true;
			}
		}

		/// <summary>
		/// Errors are swallowed; callers detect failure through the target file or its hash.
		/// </summary>
		public void FileDownload(string weburl, string file)
		{
			WebClient webClient = new WebClient();
			try
			{
				webClient.DownloadFile(weburl, file);
			}
			catch
			{
			}
		}

		/// <summary>
		/// True only when the file exists and its hash plus CRLF equals the server's .md5 for that
		/// version path; a WebException gives false, other errors propagate.
		/// </summary>
		private bool checkDownload(string filepath, string filename, string path)
		{
			bool result = false;
			if (File.Exists(string.Concat(filepath, filename)))
			{
				WebClient webClient = new WebClient();
				try
				{
					string hashFile = filename.Replace(Path.GetExtension(filename), ".md5");
					string url = string.Concat("https://updates.example/", path, "/", hashFile);
					string serverHash = new WebClient().DownloadString(url);
					string localHash = string.Concat(this.Hash(string.Concat(filepath, filename), MD5.Create()), "\r\n");
					result = (serverHash == localHash);
				}
				catch (WebException ex)
				{
					Debug.WriteLine(ex.Message, "DOWNLOAD_ERROR");
				}
				finally
				{
					webClient.Dispose();
				}
			}
			return result;
		}

		private bool IsInUpdateFolder(string folder, string filename)
		{
			try
			{
				// The root ends with exactly one backslash, so a sibling such as update2 fails a
				// prefix test against update.
				string root = Path.GetFullPath(this.cf4b83e32b58c96fc9cb82f409834b53c).TrimEnd('\\', '/') + "\\";
				// The name is resolved by concatenation, by Path.Combine (which keeps a rooted
				// name whole) and directly under the root; all three must stay inside.
				string joined = Path.GetFullPath(string.Concat(folder, filename));
				string combined = Path.GetFullPath(Path.Combine(folder, filename));
				string local = Path.GetFullPath(string.Concat(this.cf4b83e32b58c96fc9cb82f409834b53c, "\\", filename));
				return joined.StartsWith(root, StringComparison.OrdinalIgnoreCase)
					&& combined.StartsWith(root, StringComparison.OrdinalIgnoreCase)
					&& local.StartsWith(root, StringComparison.OrdinalIgnoreCase);
			}
			catch (Exception)
			{
				// Malformed paths make GetFullPath throw, which counts as outside.
				return false;
			}
		}

		private string Hash(string path, HashAlgorithm hash)
		{
			string result = string.Empty;
			FileStream fileStream = File.OpenRead(path);
			try
			{
				// Bytes become lowercase hex without dashes, so {0xAB, 0x01} gives "ab01".
				result = BitConverter.ToString(hash.ComputeHash(fileStream)).ToLower().Replace("-", "");
			}
			finally
			{
				if (fileStream != null)
				{
					fileStream.Dispose();
				}
			}
			return result;
		}
	}
}

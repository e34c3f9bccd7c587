/*
 * Runs as a BackgroundWorker DoWork handler that checks for and fetches updates, sharing state
 * with the form through fields such as pageTable, lineCount, isLicensed2 and isClosing. It returns
 * early when there is no internet, when cancellation is pending, or when a marker file exists
 * under footerText. Otherwise it compares a local version number with one downloaded from the
 * server. If the server's number is higher, it reads a per-version list file for each newer
 * version and fills pageTable. If not, it compares MD5 hashes of local files with remote ones and
 * downloads differing files into the footerText folder.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using DevComponents.DotNetBar;
using TelvoLio.Utility;
using Singletons;

namespace TelvoLio.Core.UI
{
	public partial class RibbonFormMain : RibbonForm
	{
		private	void ImportInBackground(object sender, DoWorkEventArgs e)
		{
			// The timer is stopped before any early return, so every exit path leaves it stopped.
			progressTimer.Stop();

			// Returning here skips the default at the end, so e.Result stays null.
			if (!Functions.InternetAvailable())
				return;

			// On cancellation e.Cancel comes from a flag, and e.Result is also left unset.
			if (BackgroundWorkerPrimary.CancellationPending)
			{
				e.Cancel = IntConstants.GetFlag(93512) != 0;
				return;
			}

			// A marker under footerText, written by the hash pass below on an earlier run, ends
			// the handler and sets isClosing.
			if (File.Exists(footerText + StringResources.GetString(334118)))
			{
				isClosing = IntConstants.GetFlag(93516) != 0;
				return;
			}

			// When caption already holds the marker, no check runs and only the final e.Result
			// default applies.
			if (!File.Exists(caption + StringResources.GetString(334118)))
			{
				if (!Directory.Exists(caption))
					Directory.CreateDirectory(caption);

				// The same text is split to get the update folder name and is also parsed as the
				// current version. That parse is outside the try, so non-numeric text faults the
				// worker itself.
				var versionText = File.OpenText(AppDomain.CurrentDomain.BaseDirectory + StringResources.GetString(133544)).ReadToEnd();
				var separators = new char[IntConstants.GetFlag(93520)];
				separators[IntConstants.GetFlag(93524)] = (char)IntConstants.GetFlag(93528);
				var versionParts = versionText.Split(separators);
				var currentVersion = Convert.ToInt32(versionText.Replace(StringResources.GetString(287007), ""));
				var updateBaseFolder = versionParts[IntConstants.GetFlag(93532)];
				var versionUrl = StringResources.GetString(334141) + updateBaseFolder + StringResources.GetString(334248);

				try
				{
					// A download or parse failure here reaches the outer catch. The parsed value
					// is kept in the lineCount field.
					var latestVersion = SystemInfo.CreateBasicAuthenticationWebClient().Download(versionUrl);
					lineCount = Convert.ToInt32(latestVersion);
					var platformFolder = Environment.Is64BitOperatingSystem ? StringResources.GetString(334286) : StringResources.GetString(334279);

					if (currentVersion < lineCount)
					{
						isLicensed2 = IntConstants.GetFlag(93536) != 0;
						// rowIndex addresses pageTable.Rows, so it advances only when a row is
						// actually added.
						var rowIndex = IntConstants.GetFlag(93540);

						using (var myWebClient = SystemInfo.CreateBasicAuthenticationWebClient())
						{
							// Walks from the newest version down, stopping before currentVersion
							// itself.
							for (var version = lineCount; version > currentVersion; version -= IntConstants.GetFlag(93660))
							{
								var updateFolder = updateBaseFolder + platformFolder + StringResources.GetString(11758) + version.ToString();

								// A failure in one version sets e.Result and moves on to the next
								// version.
								try
								{
									// Removing the old list first keeps a list from the previous
									// iteration from being read again.
									if (File.Exists(caption + StringResources.GetString(334293)))
										File.Delete(caption + StringResources.GetString(334293));

									FileDownload(StringResources.GetString(334141) + updateFolder + StringResources.GetString(334318), caption + StringResources.GetString(334293));

									foreach (var line in File.ReadLines(caption + StringResources.GetString(334293)))
									{
										var fieldSeparators = new char[IntConstants.GetFlag(93544)];
										fieldSeparators[IntConstants.GetFlag(93548)] = (char)IntConstants.GetFlag(93552);
										var ss = line.Split(fieldSeparators);

										// A row is added only when no existing row matches this
										// key. Because versions run newest first, the newest entry
										// for a key wins.
										if (pageTable.Select(StringResources.GetString(334345) + ss[IntConstants.GetFlag(93556)] + StringResources.GetString(36863)).Length == 0)
										{
											var values = new object[IntConstants.GetFlag(93560)];
											values[IntConstants.GetFlag(93564)] = ss[IntConstants.GetFlag(93568)];
											values[IntConstants.GetFlag(93572)] = ss[IntConstants.GetFlag(93576)];
											values[IntConstants.GetFlag(93580)] = version;
											values[IntConstants.GetFlag(93584)] = ss[IntConstants.GetFlag(93588)];
											values[IntConstants.GetFlag(93592)] = ss[IntConstants.GetFlag(93596)];
											values[IntConstants.GetFlag(93600)] = ss[IntConstants.GetFlag(93604)];
											pageTable.Rows.Add(values);

											rowIndex += IntConstants.GetFlag(93608);

											if (ss[IntConstants.GetFlag(93612)] == StringResources.GetString(314161))
											{
												if (!IsUpdateDownloadNeeded(caption + StringResources.GetString(228675) + ss[IntConstants.GetFlag(93616)], ss[IntConstants.GetFlag(93620)], updateFolder))
												{
													// A failed authenticated check also sets e.Result,
													// which the final default then leaves alone.
													if (IsUpdateNeededAuthenticated(ss[IntConstants.GetFlag(93624)], caption + StringResources.GetString(228675) + ss[IntConstants.GetFlag(93628)], ss[IntConstants.GetFlag(93632)], updateFolder))
													{
														pageTable.Rows[rowIndex][StringResources.GetString(287620)] = IntConstants.GetFlag(93636) != 0;
													}
													else
													{
														pageTable.Rows[rowIndex][StringResources.GetString(287620)] = IntConstants.GetFlag(93640) != 0;
														e.Result = IntConstants.GetFlag(93644) != 0;
													}
												}
												else
												{
													pageTable.Rows[rowIndex][StringResources.GetString(287620)] = IntConstants.GetFlag(93648) != 0;
												}
											}
											else
											{
												pageTable.Rows[rowIndex][StringResources.GetString(287620)] = IntConstants.GetFlag(93652) != 0;
											}
										}
									}
								}
								catch
								{
									e.Result = IntConstants.GetFlag(93656) != 0;
								}
							}
						}
					}
					else
					{
						// Each mismatching file reassigns filesReplaced, so the last one processed
						// decides whether the marker is written.
						var filesReplaced = IntConstants.GetFlag(93664) != 0;
						var hashBaseUrl = StringResources.GetString(334370);
						var localFiles = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, StringResources.GetString(334471), (SearchOption)IntConstants.GetFlag(93668));

						for (var i = IntConstants.GetFlag(93672); i < localFiles.Length; i += IntConstants.GetFlag(93688))
						{
							var localFile = localFiles[i];

							try
							{
								// ComputeFileHash's string form must match the downloaded hash
								// text exactly.
								var localHash = ComputeFileHash(localFile, MD5.Create());
								var fileName = Path.GetFileName(localFile);
								var remoteHash = string.Empty;

								try
								{
									remoteHash = SystemInfo.CreateBasicAuthenticationWebClient().Download(hashBaseUrl + fileName.Replace(Path.GetExtension(fileName), StringResources.GetString(334500)));
								}
								catch
								{
									// Files without a remote hash are skipped, not treated as
									// errors.
									continue;
								}

								if (localHash != remoteHash)
								{
									// The replacement goes into footerText, not over the local
									// file. It is kept only if its hash matches the remote one and
									// deleted otherwise.
									FileDownload(hashBaseUrl + Path.GetFileName(localFile), footerText + Path.GetFileName(localFile));
									var downloadedHash = ComputeFileHash(footerText + Path.GetFileName(localFile), MD5.Create());

									if (string.Equals(remoteHash, downloadedHash))
									{
										filesReplaced = IntConstants.GetFlag(93676) != 0;
									}
									else
									{
										File.Delete(footerText + Path.GetFileName(localFile));
										filesReplaced = IntConstants.GetFlag(93680) != 0;
									}
								}
							}
							catch (Exception ex)
							{
								Functions.LogError(ex.Message, StringResources.GetString(12163), IntConstants.GetFlag(93684));
							}
						}

						if (filesReplaced)
							File.Create(footerText + StringResources.GetString(334118));
					}
				}
				catch
				{
					e.Result = IntConstants.GetFlag(93692) != 0;
				}
			}

			// Sets a flag-derived default only when no branch above has set e.Result.
			if (e.Result == null)
				e.Result = IntConstants.GetFlag(93696) != 0;
		}
	}
}

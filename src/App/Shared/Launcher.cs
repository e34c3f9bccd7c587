/*
 * Startup entry point that checks the user's permission, makes sure the database connection works
 * and prepares local files before the program carries on. Main first tries to open the database.
 * If that fails, an administrator gets a dialog that waits for the database, and other users get
 * an elevation dialog. Administrators then get compatibility registry values written by
 * WriteRegistryEntries. A named mutex then gates a setup step that copies system-folder files
 * through CopyWithFallback or runs a setup batch file. Failures are reported through
 * ExportService.ShowError and rethrown.
 */
using TelvoLio;
using TelvoLio.UserElevation;
using TelvoLio.Core.UI;
using Microsoft.Win32;
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace App.Shared
{
	static class Launcher
	{
		/// <summary>
		/// Set to true only after a database connection opens and set to false after the elevation
		/// dialog; the shown code uses it only as text in log entries.
		/// </summary>
		static bool isadmin = false;
		[STAThread]
		static void Main()
		{
			SqlConnectionStringBuilder scs = null;
			bool createdNew = false;
			SqlConnection con = null;
			DBWaiting dbw = null;
			Elevation runaselevation = null;
			Mutex mutex = null;
			int retry = 0;
			string path = null, dbpath = null;
			string[] foxpros = null;
			int y = 0;
			string foxpro = null;
			FileInfo destinationfile = null;
			FileInfo secondlocationFILE = null;
			ProcessStartInfo psi = null;
			UAC uac = null;
			try
			{
				ExportService.Initialize();
				DebuggerDetector.ThrowIfDebuggerAttached();
				System.AppDomain currentDomain = AppDomain.CurrentDomain;
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);

				if (TelvoLioGlobalHelpers.UserPermissionCheck())
				{
					if (!Directory.Exists(@"C:\ProgramData\Full Featured Licensing\RFID4473Seller"))
					{
						DirectoryInfo defsfilesTI = Directory.CreateDirectory(@"C:\ProgramData\Full Featured Licensing\RFID4473Seller");
					}
					//make sure sql service is running
					scs = new SqlConnectionStringBuilder(TelvoLioGlobalHelpers.returnConstring());
					// Value is in seconds, so an unreachable server fails the probe after about
					// eight seconds instead of the default fifteen.
					scs.ConnectTimeout = 8;

					try
					{
						using (con = new SqlConnection(scs.ConnectionString))
						{
							con.Open();
							isadmin = true;
						}
					}
					catch
					{
						if (TelvoLioGlobalHelpers.IsAdministrator())
						{//this has administrator rights, try to start service
							using (dbw = new DBWaiting())
							{
								DialogResult dbwResult = dbw.ShowDialog();
								// DBWOK is checked whatever button closed the dialog; only this
								// path opens the main form in Main.
								if (dbw.DBWOK)//sql is running now
								{
									RibbonFormMain f4473 = new RibbonFormMain(dbw.DBWOK);
									f4473.ShowDialog();
									return;
								}
								// Application.Exit does not leave Main, so control falls out of
								// the catch into the registry and mutex steps below.
								Application.Exit();
							}
						}
						else
						{
							using (runaselevation = new Elevation())
							{
								DialogResult elevationResult = runaselevation.ShowDialog();
							}
							isadmin = false;
						}
					}
					// Registry writes under LocalMachine need administrator rights, so
					// non-administrators skip them; the boolean result is not used.
					if (TelvoLioGlobalHelpers.IsAdministrator())
					{
						bool success = WriteRegistryEntries();
					}
					// initiallyOwned is true, so the process that creates the mutex already owns
					// it, and its WaitOne calls succeed at once because a Mutex can be re-entered
					// by its owner.
					using (mutex = new Mutex(true, "3290EA44-8140-422C-8860-F4DF6949A4AB", out createdNew))
					{
						retry = 0;
						// Each failed pass waits 50 ms, sleeps 10 ms and adds 10 to retry, so 500
						// passes (about 30 seconds) pass before retry reaches 5000 and the loop
						// stops.
						while (!mutex.WaitOne(50, false))
						{
							Thread.Sleep(10);
							retry += 10;
							if (retry == 5000)
								break;
						}
						// A last 500 ms attempt decides whether the setup block runs at all; if it
						// fails, Main returns without doing anything more.
						if (mutex.WaitOne(500, false))
						{
							try
							{
								if (Directory.Exists(@"C:\ProgramData\Full Featured Licensing\RFID4473Seller\Foxpros\") || Directory.Exists(@"C:\ProgramData\Full Featured Licensing\RFID4473Seller\Foxpros\"))
								{
									if (TelvoLioGlobalHelpers.IsAdministrator())
									{
										if (Directory.Exists(@"C:\ProgramData\Full Featured Licensing\RFID4473Seller\Foxpros\"))
										{
											string sourceFolder = @"C:\Windows\SysWOW64\";
											path = AppDomain.CurrentDomain.BaseDirectory;
											dbpath = @"C:\ProgramData\Full Featured Licensing\RFID4473Seller\Foxpros";
											//copy over vfp files
											foxpros = Directory.GetFiles(sourceFolder);
											// Each file in the source folder is copied into the
											// application directory, with the data folder used as
											// the backup location for File.Replace.
											for (y = 0; y < foxpros.Length; y++)
											{
												foxpro = foxpros[y];
												// Clears a directory that has the same name as the
												// file; any failure, such as no such directory, is
												// ignored.
												try { Directory.Delete(Path.Combine(dbpath, Path.GetFileName(foxpro), "")); } catch { }
												FileInfo sourceFILE = new FileInfo(foxpro);
												destinationfile = new FileInfo(Path.Combine(path, Path.GetFileName(foxpro)));
												secondlocationFILE = new FileInfo(Path.Combine(dbpath, Path.GetFileName(foxpro), ""));
												CopyWithFallback(sourceFILE, destinationfile, secondlocationFILE);
											}
											// The delete is not recursive, so it throws if the
											// folder still holds files, for example backups
											// written by File.Replace; the catch below logs that
											// exception.
											Directory.Delete(@"C:\ProgramData\Full Featured Licensing\RFID4473Seller\Foxpros\");
											Thread.Sleep(1000);
										}
										if (Directory.Exists(@"C:\ProgramData\Full Featured Licensing\RFID4473Seller\Foxpros\"))
										{
											try
											{
												// No working directory is set here, so the batch
												// file name resolves against the process's current
												// directory.
												ProcessStartInfo setupInfo = new ProcessStartInfo(@"C:\Windows\SysWOW64\cmd.exe");
												setupInfo.Arguments = "/C 4473SellersetupDocumentsSettingsfoldersandMS4473.bat";
												var p = Process.Start(setupInfo);
											}
											catch
											{
											}
											mutex.ReleaseMutex();
										}
										else
										{
											TelvoLio.ErrorLogger.AddtoLog(isadmin.ToString());
										}
									}
									else if (MessageBox.Show("Need to install documents and settings.", "Need to install documents and settings.", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
									{
										// Unlike the administrator branch, this one runs the batch
										// file from the application's startup folder.
										psi = new ProcessStartInfo(@"C:\Windows\SysWOW64\cmd.exe");
										psi.WorkingDirectory = System.Windows.Forms.Application.StartupPath;
										psi.Arguments = "/C 4473SellersetupDocumentsSettingsfoldersandMS4473.bat";
										try
										{
											var p = Process.Start(psi);
										}
										catch
										{
											// If the batch file cannot be started, Main ends
											// silently without calling Application.Exit.
											return;
										}
										Application.Exit();
									}
									else
									{
										TelvoLio.ErrorLogger.AddtoLog(isadmin.ToString());
									}
								}
								else
								{
									TelvoLio.ErrorLogger.AddtoLog(isadmin.ToString());
								}
							}
							catch (Exception ex)
							{
								TelvoLio.ErrorLogger.AddtoLog(ex.ToString());
							}
						}
					}
					// Whatever the setup outcome, users who pass the permission check end Main
					// here.
					return;
				}

				// Reached only when the permission check fails; administrators get the UAC dialog
				// and everyone else gets a message box.
				if (TelvoLioGlobalHelpers.IsAdministrator())
				{
					using (uac = new UAC())
					{
						DialogResult result2 = uac.ShowDialog();
					}
					return;
				}
				DialogResult result3 = MessageBox.Show("Only an Administrator has Permission to Run this Program.", "Log in as Administrator.", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
			}
			catch (System.Exception e)
			{
				// All locals are passed, in declaration order, so the error report shows how far
				// startup got; the exception is then rethrown.
				ExportService.ShowError(e, new object[] { scs, createdNew, con, dbw, runaselevation, mutex, retry, path, dbpath, foxpros, y, foxpro, destinationfile, secondlocationFILE, psi, uac });
				throw;
			}
		}


		/// <summary>
		/// If the destination exists, File.Replace swaps in the source and keeps the old file at
		/// the third path, ignoring metadata merge errors. If the platform does not support
		/// Replace, the method deletes and copies instead. A missing destination gets a plain copy,
		/// which throws if a file appears there in the meantime. Every exception is reported and
		/// rethrown, which ends the copy loop in Main.
		/// </summary>
		public static void CopyWithFallback(FileInfo sourceFILE, FileInfo destinationfile, FileInfo secondlocationFILE)
		{
			try
			{
				if (destinationfile.Exists)
				{
					try
					{
						System.IO.File.Replace(sourceFILE.FullName, destinationfile.FullName, secondlocationFILE.FullName, true);
					}
					catch (System.PlatformNotSupportedException)
					{
						if (destinationfile.Exists)
						{
							destinationfile.Delete();
						}
						System.IO.File.Copy(sourceFILE.FullName, destinationfile.FullName);
					}
				}
				else
				{
					System.IO.File.Copy(sourceFILE.FullName, destinationfile.FullName);
				}
			}
			catch (Exception ex)
			{
				ExportService.ShowError(ex, sourceFILE, destinationfile, secondlocationFILE);
				throw;
			}
		}
		/// <summary>
		/// Writes the value under the executable's friendly name in the compatibility Layers key. A
		/// 32-bit process writes one key and returns its result. A 64-bit process writes the native
		/// key and the WOW6432Node key, and only a failure on the WOW6432Node key gives false.
		/// </summary>
		public static bool WriteRegistryEntries()
		{
			int consenttype = 0;
			string appName = null, windows7_8_8point1 = null, layersRoot = null, layersKey = null;
			bool success = false;
			string secondLayersRoot = null, secondLayersKey = null, thirdLayersRoot = null, thirdLayersKey = null;
			try
			{
				// Throws if the key or ProductName value is missing; the outer catch reports and
				// rethrows that exception.
				string val = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion").GetValue("ProductName").ToString();
				char[] c3 = new char[1];
				c3[0] = Convert.ToChar(32);
				// Splitting on a space keeps only the first word, for example "Windows 10 Pro"
				// gives "Windows", which yields 3; any other first word gives 6.
				string[] strArr = val.Split(c3);
				consenttype = 0;
				windows7_8_8point1 = strArr[0];
				if (windows7_8_8point1.Equals(@"Windows"))
				{
					consenttype = 3;
				}
				else if (windows7_8_8point1.Equals("Windows"))
				{
					consenttype = 4;
				}
				else if (windows7_8_8point1.Equals("Windows"))
				{
					consenttype = 5;
				}
				else
				{
					consenttype = 6;
				}

				// Only the 62 case matters below; it marks a 32-bit process.
				int bitapppath = Environment.Is64BitProcess ? 126 : 62;
				appName = AppDomain.CurrentDomain.FriendlyName;
				if (bitapppath == 62)
				{
					Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft", true);
					try
					{
						Microsoft.Win32.RegistryKey localMachine = Microsoft.Win32.Registry.LocalMachine;
						layersRoot = "SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\";
						layersKey = "AppCompatFlags\\Layers";
						localMachine.CreateSubKey(layersRoot + layersKey).SetValue(appName, consenttype.ToString(), Microsoft.Win32.RegistryValueKind.ExpandString);
						return true;
					}
					catch
					{
						success = false;
						return success;
					}
				}

				Microsoft.Win32.RegistryKey windowsNtKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT", true);
				try
				{
					Microsoft.Win32.RegistryKey localMachine = Microsoft.Win32.Registry.LocalMachine;
					secondLayersRoot = "SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\";
					secondLayersKey = "AppCompatFlags\\Layers";
					// A failure on the native key is ignored, so the method can still return true.
					localMachine.CreateSubKey(secondLayersRoot + secondLayersKey).SetValue(appName, consenttype.ToString(), Microsoft.Win32.RegistryValueKind.ExpandString);
				}
				catch
				{
				}
				try
				{
					Microsoft.Win32.RegistryKey localMachine = Microsoft.Win32.Registry.LocalMachine;
					thirdLayersRoot = "SOFTWARE\\WOW6432Node\\Microsoft\\Windows NT\\CurrentVersion\\";
					thirdLayersKey = "AppCompatFlags\\Layers";
					localMachine.CreateSubKey(thirdLayersRoot + thirdLayersKey).SetValue(appName, consenttype.ToString(), Microsoft.Win32.RegistryValueKind.ExpandString);
				}
				catch
				{
					success = false;
					return success;
				}
				return true;
			}
			catch (System.Exception ex)
			{
				ExportService.ShowError(ex, consenttype, appName, windows7_8_8point1, layersRoot, layersKey, success, secondLayersRoot, secondLayersKey, thirdLayersRoot, thirdLayersKey);
				throw;
			}
		}
	}
}

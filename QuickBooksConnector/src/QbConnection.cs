/*
 * Drives a connection to QuickBooks: it parses a quoted name=value connection string into
 * settings, wraps caller messages in a QBXML or QBPOSXML request envelope, and sends raw text
 * through the SyncSession held in Session, choosing an online, local or remote route on each call.
 * Every SendRequest reparses the connection string, so a field loaded from it must also be written
 * back with SetConnectionStringValue or the next parse replaces it. Replies starting with "Error:"
 * become QbErrorException in CheckResponse or CheckPosResponse, while ParseQbStatus maps status
 * codes read from parsed replies. A group of static helpers reads the connector service settings
 * under SOFTWARE\RemoteConnector and runs its executable to check and start the Windows service
 * when the connection string asks for a local connection.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using System.Transactions;
using System.Management;
using System.Data.Common;
using System.Data.Odbc;
using Microsoft.Win32;
using Microsoft.VisualBasic;
using System.Threading;
using System.Runtime.InteropServices;

namespace QuickBooksConnector
{
	/// <summary>
	/// Holds one connection's settings and message-set state on top of ConnectionBase2; Session
	/// does the transport and also owns the POS flag, so IsQbPos and SetQbPos only delegate to it.
	/// </summary>
	class QbConnection : ConnectionBase2
	{
		/// <summary>
		/// Hides the base member of the same name; ReportWarning, ReportStatus and NotifyMessage
		/// forward to it only when it is non-null.
		/// </summary>
		new public ConnectionListener Listener;
		string applicationName;
		string applicationId;
		string companyFile;
		public string Url;
		string userName;
		string password;
		/// <summary>
		/// 1, 2 or 3, set from the qbconnectionmode key as singleusermode, multiusermode or
		/// dontcare; the constructor starts at 3. It is passed on to the persistent and
		/// account-sync sends.
		/// </summary>
		int connectionMode;
		/// <summary>
		/// Sent as newMessageSetID in the messages opening tag when non-empty; an empty id means
		/// none is sent, and ResetMessageSetId keeps it empty.
		/// </summary>
		protected string messageSetId;
		/// <summary>
		/// Hides the base Session; created in the constructor with a back reference to this
		/// connection and used by every send.
		/// </summary>
		new public SyncSession Session;

		/// <summary>
		/// The defaults match what ParseConnectionString falls back to. messageSetId is generated
		/// here so the first request already carries an id, and Session must exist before anything
		/// calls IsQbPos.
		/// </summary>
		public QbConnection(object v)
			: base(v)
		{
			applicationName = "Unnamed Application";
			applicationId = "";
			companyFile = "";
			Url = "";
			userName = "";
			password = "";
			messageSetId = GenerateMessageSetId();
			connectionMode = 3;
			UserDsn = false;
			Session = new SyncSession(v, this);
		}

		/// <summary>
		/// Raw advapi32 registry calls, used only by the 64-bit-view path of readFromRegistry; each
		/// returns a Win32 error code, with ERROR_SUCCESS (0) meaning success.
		/// </summary>
		[DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int RegOpenKeyEx(UIntPtr hKey, String subKey, int options, int sam, out UIntPtr phkResult);
		
        [DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int RegCloseKey(UIntPtr hKey);

        [DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern uint RegQueryValueEx(UIntPtr hKey, String lpValueName, int lpReserved, ref RegistryValueKind lpType, IntPtr lpData, ref int lpcbData);

        /// <summary>
        /// Reports whether a process runs under WOW64, that is 32-bit code on 64-bit Windows.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern bool IsWow64Process(IntPtr hProcess, out bool lpSystemInfo);

        /// <summary>
        /// Predefined root key handles, plus the access mask named for querying values in the
        /// 64-bit view; they are passed straight to RegOpenKeyEx.
        /// </summary>
        static UIntPtr HKEY_LOCAL_MACHINE = new UIntPtr(0x80000002u);
        static UIntPtr HKEY_CURRENT_USER = new UIntPtr(0x80000001u);
        static int KEY_QUERY_VALUE_WOW64_64KEY = 0x0101;
        static int ERROR_SUCCESS = 0;

        #region "Remote Connector Support"
        
        /// <summary>
        /// True for a 32-bit process on 64-bit Windows; readFromRegistry then opens the 64-bit
        /// registry view through P/Invoke instead of the redirected one.
        /// </summary>
        private static bool isWow64()
        {
            // IsWow64Process is called only on Windows 5.1 or later; older versions always answer
            // false.
            if ((Environment.OSVersion.Version.Major == 5 && Environment.OSVersion.Version.Minor >= 1) ||
                Environment.OSVersion.Version.Major >= 6)
            {
                using (Process process = Process.GetCurrentProcess())
                {
                    bool x64;
                    // A failed call counts as not WOW64 rather than raising an error.
                    if (!IsWow64Process(process.Handle, out x64))
                    {
                        return false;
                    }

                    return x64;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Runs an executable hidden and waits for it. resultString needs at least three slots: [0]
        /// receives standard output, [1] standard error, [2] the exception message if starting or
        /// reading failed. Returns true only for exit code 0.
        /// </summary>
        private static bool runQuietApp(String filePath, String arguments, String[] resultString)
        {
            Process p = new Process();
            try
            {
                p.StartInfo.FileName = filePath;
                p.StartInfo.Arguments = arguments;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.RedirectStandardError = true;
                p.Start();
                // Both streams are read to their end before WaitForExit, so the call blocks until
                // the process closes its output.
                resultString[0] = p.StandardOutput.ReadToEnd();
                resultString[1] = p.StandardError.ReadToEnd();
                p.WaitForExit();
                return p.ExitCode == 0;
            }
            catch (Exception e)
            {
                resultString[2] = e.Message;
                return false;
            }
            finally
            {
                // Kill throws on a process that has already exited; that exception is absorbed so
                // Close still runs.
                try
                {
                    p.Kill();
                }
                catch (Exception)
                {
                }
                p.Close();
            }
        }

        /// <summary>
        /// A registry error, an empty value and a missing file each become a QbException with code
        /// 0, so callers deal with one exception type.
        /// </summary>
        private static String getRCPath()
        {
            String path = "";
            try
            {
                path = (String)readFromRegistry("Path");
            }
            catch (Exception e)
            {
                throw new QbException(0, "Failed to get the path of Remote Connector Service from the registry: " + e.Message);
            }

            if (String.IsNullOrEmpty(path))
            {
                throw new QbException(0, "Failed to get the path of Remote Connector Service from the registry.");
            }

            if (!File.Exists(path))
            {
                throw new QbException(0, "Remote Connector service can not be found at \"" + path + "\".");
            }

            return path;
        }

        /// <summary>
        /// A null path is first resolved through getRCPath.
        /// </summary>
        private static String getRCState(String path)
        {
            if (path == null)
            {
                path = getRCPath();
            }

            String[] resultString = new String[3];
            // On failure the error text is the first non-empty one of exception message, standard
            // error and standard output.
            if (!runQuietApp(path, "-service state", resultString))
            {
                String errorMessage = resultString[2];
                if (String.IsNullOrEmpty(errorMessage))
                {
                    errorMessage = resultString[1];
                }
                if (String.IsNullOrEmpty(errorMessage))
                {
                    errorMessage = resultString[0];
                }
                throw new QbException(0, "Failed to check state of Remote Connector: " + errorMessage);
            }


            String state = resultString[0];
            // Keeps the text between the last ':' and the last '.', trimmed and lower-cased; e.g.
            // output "Service state: Started." yields "started". Output lacking either mark is
            // returned unchanged.
            if (!string.IsNullOrEmpty(state) && state.LastIndexOf(":") > 0 && state.LastIndexOf(".") > 0)
            {
                int i = state.LastIndexOf(":");
                int j = state.LastIndexOf(".");
                state = state.Substring(i + 1, j - i - 1);
                state = state.Trim().ToLower();
            }

            return state;
        }

        /// <summary>
        /// Returns a string for a string value, a boxed int for a DWORD value, or null when the key
        /// or value is absent or has another type.
        /// </summary>
        private static Object readFromRegistry(String name)
        {
            try
            {
                // Without this path a 32-bit process on 64-bit Windows would read the redirected
                // 32-bit hive.
                if (isWow64())
                {
                    UIntPtr newHkey = UIntPtr.Zero;
                    RegistryValueKind type = RegistryValueKind.Unknown;
                    // The buffer is pinned so its address stays valid during RegQueryValueEx;
                    // bufferSize is in bytes, and a value larger than 128 bytes makes the query
                    // fail.
                    int bufferSize = 128;
                    byte[] buffer = new byte[128];
                    GCHandle gch = GCHandle.Alloc(buffer, GCHandleType.Pinned);
                    IntPtr data = gch.AddrOfPinnedObject();
                    try
                    {
                        if (RegOpenKeyEx(
                            HKEY_LOCAL_MACHINE,
                            "SOFTWARE\\RemoteConnector",
                            0,
                            KEY_QUERY_VALUE_WOW64_64KEY,
                            out newHkey) != ERROR_SUCCESS)
                        {
                            throw new Exception("Failed to invoke 'RegOpenKeyEx'.");
                        }
                        if (RegQueryValueEx(newHkey, name, 0, ref type, data, ref bufferSize) != ERROR_SUCCESS)
                        {
                            throw new Exception("Failed to invoke 'RegQueryValueEx'.");
                        }

                        if (type == RegistryValueKind.String)
                        {
                            return Marshal.PtrToStringAuto(data);
                        }
                        else if (type == RegistryValueKind.DWord)
                        {
                            return Marshal.PtrToStructure(data, typeof(int));
                        }
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        // Runs on every exit, including the returns above, so the key handle and
                        // the pinned buffer are always released; errors in this path were absorbed
                        // above and end in a null result.
                        if (newHkey != UIntPtr.Zero)
                        {
                            RegCloseKey(newHkey);
                        }

                        if (gch.IsAllocated)
                        {
                            gch.Free();
                        }
                    }
                }
                else
                {
                    // Opened read-only; a missing key ends in the null return at the bottom.
                    RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\RemoteConnector", false);
                    if (key != null)
                    {
                        return key.GetValue(name);
                    }
                }
            }
            catch (Exception e)
            {
                // Any error outside the absorbed 64-bit path is rethrown as QbException naming the
                // value.
                throw new QbException(0, "Failed to read 'SOFTWARE\\RemoteConnector\\" + name + "' value from the registry (error: " + e.Message + ").");
            }

            return null;
        }

        /// <summary>
        /// Used as the password when uselocalconnection is on; a missing or empty value is an
        /// error, never an empty password.
        /// </summary>
        public static String GetLocalAuth()
        {
            String result = (String)readFromRegistry("LocalAuth");
            if (string.IsNullOrEmpty(result))
            {
                throw new QbException(0, "Failed to read 'SOFTWARE\\RemoteConnector\\LocalAuth' value from the registry.");
            }
            return result;
        }

        public static int GetPort()
        {
            // The registry value must be a DWORD for this cast to succeed.
            int result = (int)readFromRegistry("Port");
            if (result < 0)
            {
                throw new QbException(0, "Failed to read 'SOFTWARE\\RemoteConnector\\Port' value from the registry.");
            }
            return result;
        }

        public static bool IsSslEnabled()
        {
            // Any nonzero value counts as enabled; ParseConnectionString uses it to choose https
            // or http for the local URL.
            int result = (int)readFromRegistry("SSLEnabled");
            return result != 0;
        }

        /// <summary>
        /// Accepts only the states "started" and "stopped": started returns at once, stopped
        /// triggers a start, and any other state throws with the state in the message.
        /// </summary>
        public static void EnsureServiceStarted()
        {
            String path = getRCPath();
            String state = getRCState(path);
            if (state.Equals("started"))
            {
                return;
            }
            else if (!state.Equals("stopped"))
            {
                throw new QbException(0, "Remote Connector Windows service is not started (State: " + state + ").");
            }

            String[] resultString = new String[3];
            if (!runQuietApp(path, "-service start", resultString))
            {
                String errorMessage = resultString[2];
                if (String.IsNullOrEmpty(errorMessage))
                {
                    errorMessage = resultString[1];
                }
                if (String.IsNullOrEmpty(errorMessage))
                {
                    errorMessage = resultString[0];
                }
                throw new QbException(0, "Failed to start Remote Connector Windows service: " + errorMessage);
            }

            // Polls up to five times with a one-second sleep after each miss, so a slow start gets
            // about five seconds before the last state is reported in the exception.
            for (int i = 0; i < 5; i++)
            {
                state = getRCState(path);
                if (state.Equals("started"))
                {
                    return;
                }
                else
                {
                    System.Threading.Thread.Sleep(1000);
                }
            }

            throw new QbException(0, "Remote Connector Windows service is not started (State: " + state + ").");
        }
        #endregion


        /// <summary>
        /// The same name opens the envelope, prefixes the MsgsRq element and builds the reply paths
        /// in LoginWithConnectionTicket.
        /// </summary>
        public String GetRootElementName()
        {
            if (!IsQbPos())
            {
                return "QBXML";
            }
            else
            {
                return "QBPOSXML";
            }
        }

        /// <summary>
        /// Returns the XML declaration, a version marker and the opening root tag, leaving the root
        /// open for the sign-on block and the messages tag; GetRequestClosingTag closes it.
        /// </summary>
        string BuildXmlHeader()
        {
            string xml;

			if (HasSessionTicket() && !this.IsVersionNewerThan("2.0"))
			{
				// We want to default to a higher QBXML version if an incompatible version is not set.
				QbxmlVersion = "2.0";
			}

            // Versions 1.0 and 1.1 get a DOCTYPE; every later version gets a qbxml processing
            // instruction.
            if (!IsQbPos())
            {
                //QBXML
                if (QbxmlVersion.Equals("1.0"))
                {
                    xml = "<?xml version=\"1.0\" ?>\n" +
                      "<!DOCTYPE QBXML PUBLIC \"-//INTUIT//DTD QBXML QBD 1.0//EN\" >\n" +
                      "<QBXML>";
                }
                else if (QbxmlVersion.Equals("1.1"))
                {
                    xml = "<?xml version=\"1.0\" ?>\n" +
                      "<!DOCTYPE QBXML PUBLIC \"-//INTUIT//DTD QBXML QBD 1.1//EN\" >\n" +
                      "<QBXML>";
                }
                else if (QbxmlVersion.Equals("2.0"))
                {
                    xml = "<?xml version=\"1.0\" ?>\n" +
                      "<?qbxml version=\"2.0\"?>\n" +
                      "<QBXML>";
                }
                else if (QbxmlVersion.Equals("CA2.0"))
                {
                    xml = "<?xml version=\"1.0\" ?>\n" +
                      "<?qbxml version=\"CA2.0\"?>\n" +
                      "<QBXML>";
                }
                else if (this.IsVersionAtMost("3.1"))
                {
                    // Reached for versions up to 3.1, which keep their regional prefix: "CA3.0" is
                    // written as "CA3.0", because IsVersionAtMost strips prefixes before
                    // comparing.
                    xml = "<?xml version=\"1.0\" ?>\n" +
                      "<?qbxml version=\"" + QbxmlVersion + "\"?>\n" +
                      "<QBXML>";
                }
                else if (QbxmlVersion.StartsWith("CA") || QbxmlVersion.StartsWith("OZ") || QbxmlVersion.StartsWith("AU") || QbxmlVersion.StartsWith("UK"))
                {
                    // Newer regional versions lose their two-letter prefix: "UK6.0" is written as
                    // version "6.0".
                    xml = "<?xml version=\"1.0\" ?>\n" +
                      "<?qbxml version=\"" + QbxmlVersion.Substring(2) + "\"?>\n" +
                      "<QBXML>";
                }
                else
                {
                    // Plain versions above 3.1, such as "13.0", end here; unparsable versions
                    // never do, because IsVersionAtMost returns true for them.
                    xml = "<?xml version=\"1.0\" ?>\n" +
                      "<?qbxml version=\"" + QbxmlVersion + "\"?>\n" +
                      "<QBXML>";
                }
            }
            else
            {
                //QBPOSXML
                xml = "<?xml version=\"1.0\" ?>\n" +
                      "<?qbposxml version=\"" + QbxmlVersion + "\"?>\n" +
                      "<QBPOSXML>";
            }

            return xml;
        }

		/// <summary>
		/// True when QbxmlVersion is at least v; equal versions count, as in IsFirstVersionNewer.
		/// </summary>
		public bool IsVersionNewerThan(string v)
		{
			return IsFirstVersionNewer(QbxmlVersion, v);
		}

		/// <summary>
		/// Parses the connection string on first use; a parse failure is reported as no ticket
		/// instead of being thrown. Any one of the three QBOE tickets being non-empty switches
		/// routing, the messages tag and status handling elsewhere.
		/// </summary>
		public bool HasSessionTicket()
        {
            if (!connectionStringParsed)
                try
                {
                    EnsureConnectionStringParsed(false);
                }
                catch (Exception)
                {
                    return false;
                }

            return !QboeSessionTicket.Equals("") || !qboeConnectionTicket.Equals("") || !QboeFinalSessionTicket.Equals("");
        }

        /// <summary>
        /// Compares major, then minor, of QbxmlVersion with v after stripping a CA, OZ, AU or UK
        /// prefix from each; e.g. "CA3.0" against "3.1" gives 3 = 3 and 0 ≤ 1, so true. An empty v
        /// or any unparsable part also gives true.
        /// </summary>
        public bool IsVersionAtMost(string v)
        {
            if (v.Length == 0)
            {
                return true;
            }

            string myversion = QbxmlVersion;
            string param = v;

            if (myversion.StartsWith("CA") || myversion.StartsWith("OZ") || myversion.StartsWith("AU") || myversion.StartsWith("UK"))
            {
                myversion = myversion.Substring(2);
            }

            if (param.StartsWith("CA") || param.StartsWith("OZ") || param.StartsWith("AU") || param.StartsWith("UK"))
            {
                param = param.Substring(2);
            }

            int dot2, major2, minor2, dot, major, minor;

            try
            {
                dot2 = myversion.IndexOf(".");
                major2 = int.Parse(myversion.Substring(0, dot2));
                minor2 = int.Parse(myversion.Substring(dot2 + 1));

                dot = param.IndexOf(".");
                major = int.Parse(param.Substring(0, dot));
                minor = int.Parse(param.Substring(dot + 1));
            }
            catch (Exception)
            {
                return true;
            }

            if (major2 > major)
            {
                return false;
            }

            if (major2 == major)
            {
                if (minor2 > minor)
                {
                    return false;
                }
            }

            return true;
        }

		/// <summary>
		/// True when v is at least ad, equal included: "3.0" against "3.0" is true, "2.1" against
		/// "3.0" is false. A regional ad matches only a regional v, so "3.0" against "CA2.0" is
		/// false, while "CA3.0" against "2.0" compares 3.0 with 2.0.
		/// </summary>
		public static bool IsFirstVersionNewer(string v, string ad)
		{
			int fdot, fmajor, fminor, pdot, pmajor, pminor;

			// An empty requirement is always met.
			if (ad.Equals(""))
			{
				return true;
			}

			if (ad.StartsWith("CA") || ad.StartsWith("OZ") || ad.StartsWith("AU") || ad.StartsWith("UK"))
			{
				if (v.StartsWith("CA") || v.StartsWith("OZ") || v.StartsWith("AU") || v.StartsWith("UK"))
				{
					v = v.Substring(2);
					ad = ad.Substring(2);
				}
				else
				{
					return false;
				}
			}

			if (v.StartsWith("CA") || v.StartsWith("OZ") || v.StartsWith("AU") || v.StartsWith("UK"))
			{
				v = v.Substring(2);
			}

			// Either side without a dot gives false; int.Parse below still throws on non-numeric
			// parts.
			if(v.IndexOf(".") == -1 || ad.IndexOf(".") == -1)
			{
				return false;
			}

			fdot = v.IndexOf(".");

			if (fdot == -1)
			{
				return false;
			}

			fmajor = int.Parse(v.Substring(0, fdot));
			fminor = int.Parse(v.Substring(fdot + 1));

			pdot = ad.IndexOf(".");

			if (pdot == -1)
			{
				return false;
			}

			pmajor = int.Parse(ad.Substring(0, pdot));
			pminor = int.Parse(ad.Substring(pdot + 1));

			if (fmajor > pmajor)
			{
				return true;
			}

			if (fmajor == pmajor)
			{
				if (fminor >= pminor)
				{
					return true;
				}
			}

			return false;
		}

        /// <summary>
        /// -1 asks for no special handling of the message set id.
        /// </summary>
        protected internal string BuildRequest()
        {
            return BuildRequest(-1);
        }

        /// <summary>
        /// Builds the start of a request: header, an optional sign-on block, then the MsgsRq
        /// opening tag; the caller appends messages and then GetRequestClosingTag.
        /// </summary>
        protected internal string BuildRequest(int v)
        {
            // Records whether the id was already empty, so the finally block knows whether to put
            // a new one back.
            bool topLevel = GetMessageSetId().Equals("");

			// With v = 3 the id is cleared while building, so this request's tag omits
			// newMessageSetID.
			if (v == 3)
			{
				SetMessageSetId("");
			}

            try
            {
                string request = BuildXmlHeader();

                if (!connectionStringParsed)
                {
                    EnsureConnectionStringParsed(false);
                }

                // Only a final QBOE ticket adds the sign-on block; parsing runs first so the
                // ticket reflects the current connection string.
                if (!QboeFinalSessionTicket.Equals(""))
                {
                    request += BuildSignonTicketRequest();
                }

                request += BuildMessagesOpeningTag();

                return request;
            }
            finally
            {
                // Setting "*" makes the id non-empty so ResetMessageSetId generates a fresh one; a
                // v = 3 build therefore leaves a new id for the next call, unless the id was empty
                // to begin with.
                if (v == 3 && !topLevel)
                {
                    SetMessageSetId("*");
                    ResetMessageSetId();
                }
            }
        }

        /// <summary>
        /// Closes both elements that BuildRequest leaves open.
        /// </summary>
        protected internal string GetRequestClosingTag()
        {
            if (!IsQbPos())
            {
                return "</QBXMLMsgsRq></QBXML>";
            }
            else
            {
                return "</QBPOSXMLMsgsRq></QBPOSXML>";
            }
        }
		
		public void SetDebugTrace(bool v)
		{
			debugTrace = v;
		}

		public void SetEnforceMaxLength(bool v)
		{
			enforceMaxLength = v;
		}

		public bool IsDebugTrace()
		{
			return debugTrace;
		}

		public bool IsEnforceMaxLength()
		{
			return enforceMaxLength;
		}

		/// <summary>
		/// Header, root name, status parsing and reply checks all follow this flag held in Session.
		/// </summary>
		public void SetQbPos(bool v)
		{
			Session.SetPosAccount(v);
		}

		public bool IsQbPos()
		{
			return Session.IsPosAccount();
		}

        public void Ignore(string v)
        {
        }

		/// <summary>
		/// Reads the file at path v into CertificateData, which the remote account-sync send
		/// receives; an IOException clears the data and raises error 181.
		/// </summary>
		protected internal void LoadCertificate(string v)
		{
			try
			{
				CertificateFileReader f = new CertificateFileReader(v);
				this.CertificateData = new byte[f.sI()];
				f.fK(this.CertificateData, 0, this.CertificateData.Length);
				f.so();
			}
			catch (IOException)
			{
				this.CertificateData = null;
				throw new QbErrorException(181, "Could not open certificate file.");
			}
		}

		/// <summary>
		/// Scans the string byte by byte: an '=' outside quotes ends a field name, which is trimmed
		/// and lower-cased, and each closing double quote ends a value. ApplicationName="Sync Tool"
		/// CompanyFile="a.qbw" yields fields applicationname and companyfile with values "Sync
		/// Tool" and "a.qbw", paired by position. Only double quotes delimit; SetRequestXml
		/// converts single quotes first.
		/// </summary>
		public void ParseConnectionString()
		{
			try
			{
				ConnectionStringMap field = new ConnectionStringMap();
				ConnectionStringMap value = new ConnectionStringMap();

				byte[] data = StringUtil.Nc(connectionString);

				int in_start = 0;
				Boolean in_quotes = false;

				for (int i = 0; i < data.Length; i++)
				{
					switch ((char)data[i])
					{
						// An '=' inside a quoted value stays part of the value.
						case '=':
							if (!in_quotes)
							{
								field.r(StringUtil.Jt(data, in_start, i - in_start).Trim().ToLower());
								in_start = i + 1;
								in_quotes = false;
							}
							break;
						case '"':
							if (in_quotes)
							{
								value.r(StringUtil.Jt(data, in_start, i - in_start));
							}
							// After a closing quote the next field name starts right after it; the
							// separating space is later removed by Trim.
							in_start = i + 1;
							in_quotes = !in_quotes;
							break;
						default:
							break;
					}
				}

				// An unquoted value such as timeout=5 adds a field without a value, so the counts
				// differ and the whole string is rejected.
				if (field.Q() != value.Q())
				{
					throw new QbErrorException(110, "Invalid value for QBConnectionString.");
				}

				// Missing keys read as ""; an empty application name falls back to the default.
				applicationName = getValueFrom(field, value, "applicationname");
				if (applicationName.Equals(""))
					applicationName = "Unnamed Application";
				applicationId = getValueFrom(field, value, "applicationid");
				companyFile = getValueFrom(field, value, "companyfile");
				Url = getValueFrom(field, value, "url");
				userName = getValueFrom(field, value, "user");
				password = getValueFrom(field, value, "password");
				// Integer keys read as 0 when missing or not a number.
				base.t = getIntValueFrom(field, value, "timeout");
				this.DelayAfterClose = getIntValueFrom(field, value, "delayafterclose");
				// Exact, case-sensitive match: only the lower-case text true turns this on.
				UserDsn = (String.Compare(getValueFrom(field, value, "userds"), "true") == 0);


				QboeSessionTicket = getValueFrom(field, value, "qboesessionticket");
				QboeFinalSessionTicket = getValueFrom(field, value, "qboefinalsessionticket");
				qboeConnectionTicket = getValueFrom(field, value, "qboeconnectionticket");
				qboeLogin = getValueFrom(field, value, "qboelogin");


				FirewallHost = getValueFrom(field, value, "firewallhost");
				FirewallPassword = getValueFrom(field, value, "firewallpassword");
				FirewallPort = getIntValueFrom(field, value, "firewallport");
				FirewallType = getIntValueFrom(field, value, "firewalltype");
				FirewallUser = getValueFrom(field, value, "firewalluser");


				ProxyAuthorization = getValueFrom(field, value, "proxyauthorization");
				ProxyPassword = getValueFrom(field, value, "proxypassword");
				ProxyPort = getIntValueFrom(field, value, "proxyport");
				ProxySsl = getIntValueFrom(field, value, "proxyssl");
				ProxyServer = getValueFrom(field, value, "proxyserver");
				ProxyUser = getValueFrom(field, value, "proxyuser");

				LocalHost = getValueFrom(field, value, "localhost");
				LocalPort = getIntValueFrom(field, value, "localport");



				String xxx = getValueFrom(field, value, "qbxmlversion");
				String mode = getValueFrom(field, value, "qbconnectionmode").ToLower();

				// The version changes only when the key is given; otherwise the current
				// QbxmlVersion is kept.
				if (!xxx.Equals(""))
				{
					SetQbxmlVersion(xxx);
				}

				// An unrecognised or missing mode keeps the current connectionMode.
				if (mode.Equals("dontcare"))
				{
					SetConnectionMode(3);
				}
				else if (mode.Equals("singleusermode"))
				{
					SetConnectionMode(1);
				}
				else if (mode.Equals("multiusermode"))
				{
					SetConnectionMode(2);
				}

				// A local connection overrides any user, password and url keys with registry
				// values and makes sure the connector service runs before continuing; the URL is
				// localhost with the registry port appended.
				if (String.Compare(getValueFrom(field, value, "uselocalconnection"), "true") == 0)
				{
					userName = "\\localuser\\";
					password = GetLocalAuth();
					Url = (IsSslEnabled() ? "https://localhost:" : "http://localhost:") + GetPort();
					EnsureServiceStarted();
					useLocalConnection = true;
				}
				else
				{
					useLocalConnection = false;
				}
				// Set only after every step above succeeded.
				connectionStringParsed = true;
			}
			catch (Exception ee)
			{
				// QbException, such as the registry and service errors, passes through unchanged.
				// Any other failure resets only the settings listed below and reports error 110;
				// fields assigned before the failure keep their new values.
				if (ee is QbException)
				{
					throw (QbException)ee;
				}

				applicationName = "Unnamed Application";
				applicationId = "";
				companyFile = "";
				Url = "";
				DelayAfterClose = 0;
				UserDsn = false;

				throw new QbErrorException(110, "Invalid value for QBConnectionString.");
			}
		}

		/// <summary>
		/// Returns "" when the name is absent; the position found among the fields also selects the
		/// value, which relies on the count check in ParseConnectionString.
		/// </summary>
		String getValueFrom(ConnectionStringMap field, ConnectionStringMap value, String name)
		{
			int i = field.O(name);

			if (i == -1)
			{
				return "";
			}

			return value.F(i);
		}

		/// <summary>
		/// Missing, empty or unparsable text all read as 0.
		/// </summary>
		int getIntValueFrom(ConnectionStringMap field, ConnectionStringMap value, String name)
		{
			try
			{
				String valueStr = getValueFrom(field, value, name);
				return valueStr.Length == 0 ? 0 : int.Parse(valueStr);
			}
			catch (Exception)
			{
				return 0;
			}
		}


        /// <summary>
        /// The flag is not read and every call reparses; SendRequest calls this before each send,
        /// so fields loaded from the string are overwritten every time.
        /// </summary>
        public void EnsureConnectionStringParsed(bool v)
		{
			ParseConnectionString();
        }

		/// <summary>
		/// Removes the QBConnectionTicket entry; ResetSession calls this after a local reset.
		/// </summary>
		void RemoveConnectionTicket()
		{
			RemoveConnectionStringValue("QBConnectionTicket");
		}

		/// <summary>
		/// Replaces any existing entry, then appends the value in double quotes so the next parse
		/// picks it up.
		/// </summary>
		void SetConnectionStringValue(String v, String value)
		{
			RemoveConnectionStringValue(v);
			connectionString += " " + v + "=\"" + value + "\"";
		}

		/// <summary>
		/// Clears the parsed flag first so the next use reparses. The name is searched
		/// case-sensitively, and only its first occurrence is removed along with the first quoted
		/// value after it.
		/// </summary>
		void RemoveConnectionStringValue(String v)
		{
			connectionStringParsed = false;

			int pos = connectionString.IndexOf(v);

			if (pos != -1)
			{
				// Any error while cutting is absorbed, leaving the string as it was apart from the
				// cleared parsed flag.
				try
				{
					// Whichever quote kind comes first after the name decides the cut.
					int quotestart = connectionString.IndexOf('\'', pos);
					int firstDouble = connectionString.IndexOf('\"', pos);

					// See if we have single quotes
					if (quotestart != -1 && (firstDouble == -1 || quotestart < firstDouble))
					{
						int quoteend = connectionString.IndexOf('\'', quotestart + 1);
						String newStr = StringUtil.V(connectionString, 0, pos);

						if (quoteend != -1 && quoteend < connectionString.Length)
						{
							newStr += StringUtil.Nl(connectionString, quoteend + 1);
						}

						connectionString = newStr;
						return;
					}

					int quoteReplace = connectionString.IndexOf('\"', pos);

					// Otherwise, we have double quotes
					if (quoteReplace != -1)
					{
						int quoteEnd = connectionString.IndexOf('\"', quoteReplace + 1);
						String newStr = StringUtil.V(connectionString, 0, pos);

						if (quoteEnd != -1 && quoteEnd < connectionString.Length)
						{
							newStr += StringUtil.Nl(connectionString, quoteEnd + 1);
						}

						connectionString = newStr;
						return;
					}
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Sets the connection string, whatever the name says. A new string may not mention
		/// QBConnectionTicket (error 871), and while the current string holds one, a differing
		/// string only resets the session and is not stored. Passing the same string again skips
		/// both checks.
		/// </summary>
		public void SetRequestXml(String v)
		{
			connectionStringParsed = false;
			

			if (!v.Equals(connectionString))
			{
				if (v.IndexOf("QBConnectionTicket") != -1)
				{
					throw new QbErrorException(871, "You may not set QBConnectionTicket. This value is readonly.");
				}

				if (connectionString.IndexOf("QBConnectionTicket") != -1)
				{
					ResetSession();
					return;
				}
			}

			//
			// Clean up the string if need be.
			//
			if (v.Equals("interrupt"))
			{
				// The word interrupt is a command, not a connection string: it cancels the running
				// request in Session and renews the message set id, leaving the string unchanged.
				Session.CancelRequest();
				ResetMessageSetId();
			}
			else
			{
				EscapedStringBuilder a = new EscapedStringBuilder();

				// 0 = normal
				// 1 = single quotes
				// 2 = double quotes
				int state = 0;

				// Rewrites each quote delimiter as a double quote, so ApplicationName='Sync Tool'
				// becomes ApplicationName="Sync Tool"; a quote of the other kind inside a value is
				// copied unchanged.
				for (int i = 0; i < v.Length; i++)
				{
					switch (v[i])
					{
						case '\'':
							switch (state)
							{
								case 0:
									a.sN('"');
									state = 1;
									break;
								case 1:
									// A quote closes a value only at the end of the string or
									// before a space; any other quote of the same kind inside the
									// value is rejected with error 110.
									if (i == v.Length - 1 || v[i + 1] == ' ')
									{
										a.sN('"');
										state = 0;
									}
									else
									{
										throw new QbErrorException(110, "Invalid value for QBConnectionString " +
											"(single quotes are not allowed inside single-quoted values - use " +
											"double quotes instead).");
									}
									break;
								default:
									a.sN(v[i]);
									break;
							}
							break;
						case '\"':
							switch (state)
							{
								case 0:
									a.sN('"');
									state = 2;
									break;
								case 2:
									if (i == v.Length - 1 || v[i + 1] == ' ')
									{
										a.sN('"');
										state = 0;
									}
									else
									{
										throw new QbErrorException(110, "Invalid value for QBConnectionString " +
											"(double quotes are not allowed inside double-quoted values - use" +
											" single quotes instead).");
									}
									break;
								default:
									a.sN(v[i]);
									break;
							}
							break;
						default:
							a.sN(v[i]);
							break;
					}
				}

				// Stored without parsing; parsing happens on the next use because the flag was
				// cleared above.
				connectionString = a.E();
			}
		}

        public String GetRequestXml()
        {
            return connectionString;
        }

		public String GetQbxmlVersion()
        {
            return QbxmlVersion;
        }

        public virtual void SetQbxmlVersion(String v)
        {
            QbxmlVersion = v;
        }

        /// <summary>
        /// Setting "" turns message set ids off until another id is set, because ResetMessageSetId
        /// leaves an empty id alone.
        /// </summary>
        public void SetMessageSetId(string v)
        {
            messageSetId = v;
        }

        public string GetMessageSetId()
        {
            return messageSetId;
        }

        public int GetConnectionMode()
        {
            return connectionMode;
        }

        public void SetConnectionMode(int v)
        {
            connectionMode = v;
        }

		/// <summary>
		/// Used until a connection string or a caller sets another version; BuildXmlHeader and
		/// every send read it.
		/// </summary>
		public String QbxmlVersion = "3.0";
		/// <summary>
		/// Picks onError="stopOnError" or onError="continueOnError" in the messages opening tag.
		/// </summary>
		protected internal bool StopOnError = true;
		public bool UseNewRateUpdatePriority = true;
		protected bool UserDsn = false;
		/// <summary>
		/// Cleared by every change to the connection string; HasSessionTicket, BuildRequest and
		/// CompareCompanyFile parse only while it is false.
		/// </summary>
		bool connectionStringParsed = false;
		/// <summary>
		/// Set for the whole of SendRequest, so a nested call on the same object raises error 732.
		/// </summary>
		bool busy = false;
		/// <summary>
		/// True only after a successful parse with uselocalconnection set to true; passed to the
		/// account-sync send.
		/// </summary>
		bool useLocalConnection = false;
        internal int DelayAfterClose = 0;
        String connectionString = "";
        /// <summary>
        /// Bytes passed to the account-sync send, filled from a file, a certificate store or the
        /// sslacceptservercert property.
        /// </summary>
        protected internal byte[] CertificateData = null;
		protected internal int CertStoreType = 0;
		protected internal String CertStore = "";
		protected internal String CertStorePassword = "";
		protected internal String CertSubject = "";
		/// <summary>
		/// The post URL is where SendRequest sends when a QBOE ticket exists; the login URL is the
		/// base of the ticket exchange in FetchFinalSessionTicket, and a non-empty absolute login
		/// URL replaces the built one.
		/// </summary>
		protected internal String QboePostUrl = "https://apps.quickbooks.com/j/AppGateway";
		protected internal String QboeLoginUrl = "https://login.quickbooks.com/j/qbn/sdkapp/connauth";
		protected internal String QboeAbsoluteLoginUrl = "";

        /// <summary>
        /// Preliminary session, final session and connection tickets; all three are reloaded from
        /// the connection string on every parse, and any one non-empty makes HasSessionTicket true.
        /// </summary>
        protected internal String QboeSessionTicket = "";
		protected internal String QboeFinalSessionTicket = "";
		String qboeLogin = "";
		String qboeConnectionTicket = "";

        /// <summary>
        /// Lets status 530 be reported as a warning instead of error 211 on QBOE connections.
        /// </summary>
        protected internal bool IgnoreQboeWarnings = false;
        bool debugTrace = false;
        bool enforceMaxLength = true;

        /// <summary>
        /// Filled from the firewall and proxy keys of the connection string on each parse, "" or 0
        /// when missing.
        /// </summary>
        public String FirewallHost = "";
        public String FirewallPassword = "";
        public int FirewallPort = 0;
        public int FirewallType = 0;
        public String FirewallUser = "";

        public String ProxyAuthorization = "";
        public String ProxyPassword = "";
        public int ProxyPort = 0;
        public int ProxySsl = 0;
        public String ProxyServer = "";
        public String ProxyUser = "";

        public String LocalHost = "";
        public int LocalPort = 0;

        /// <summary>
        /// Forwards to Listener only when one is attached, so without a listener the warning is
        /// dropped; ParseQbStatus uses it for non-fatal codes.
        /// </summary>
        public void ReportWarning(int v, string value)
		{
			if (Listener != null)
			{
				Listener.CU(v, value);
			}
		}

		public override void ReportStatus(int v, string value)
		{
			if (Listener != null)
			{
				Listener.CY(v, value);
			}
		}

		/// <summary>Releases the connection: a session this component left open with the company file is closed.</summary>
		public void Dispose()
		{
			Session.CloseSession();
		}

		public void NotifyMessage(string v)
		{
			if (Listener != null)
			{
				Listener.Yz(v);
			}
		}

		/// <summary>
		/// Local date as four-digit year, month and day joined by dashes, used as ClientDateTime in
		/// both sign-on requests.
		/// </summary>
		String GetDateString()
		{
			try
			{
				DateTime now = System.DateTime.Now;
				return now.ToString("yyyy-MM-dd");
			}
			catch (Exception)
			{
				throw new QbErrorException(999, "Unable to create date string.");
			}
		}

		/// <summary>
		/// Sign-on block that BuildRequest inserts when a final QBOE ticket is known; both that
		/// ticket and the application ID are required.
		/// </summary>
		String BuildSignonTicketRequest()
		{
			if (QboeFinalSessionTicket.Equals(""))
				throw new QbErrorException(201, "You have not connected to QuickBooks Online.");
			if (applicationId.Equals(""))
				throw new QbErrorException(201, "Application ID not specified.");
			String ldata = "";
			ldata += "<SignonMsgsRq><SignonTicketRq>";
			ldata += "<ClientDateTime>" + GetDateString() + "</ClientDateTime>";
			ldata += "<SessionTicket>" + QboeFinalSessionTicket + "</SessionTicket>";
			ldata += "<Language>English</Language>";
			ldata += "<AppID>" + applicationId + "</AppID>";
			ldata += "<AppVer>1.0</AppVer>";
			ldata += "</SignonTicketRq></SignonMsgsRq>";
			return ldata;
		}

		/// <summary>
		/// Needs the application ID and the QBOE login, while the connection ticket is inserted
		/// even when empty.
		/// </summary>
		String BuildSignonDesktopRequest()
		{
			if (applicationId.Equals(""))
				throw new QbErrorException(201, "Application ID not specified.");
			if (qboeLogin.Equals(""))
				throw new QbErrorException(201, "QBOE login not specified.");
			String ldata = "";
			ldata += "<SignonMsgsRq><SignonDesktopRq>";
			ldata += "<ClientDateTime>" + GetDateString() + "</ClientDateTime>";
			ldata += "<ApplicationLogin>" + qboeLogin + "</ApplicationLogin>";
			ldata += "<ConnectionTicket>" + qboeConnectionTicket + "</ConnectionTicket>";
			ldata += "<Language>English</Language>";
			ldata += "<AppID>" + applicationId + "</AppID>";
			ldata += "<AppVer>1.0</AppVer>";
			ldata += "</SignonDesktopRq></SignonMsgsRq>";
			return ldata;
		}

		/// <summary>
		/// Trades the connection ticket for a final session ticket by sending a sign-on request
		/// that has no messages element. On success the ticket is also written into the connection
		/// string, as the next parse would otherwise replace it. A status error from the reply is
		/// thrown after parsing; parser failures become error 901.
		/// </summary>
		void LoginWithConnectionTicket()
		{
			QboeFinalSessionTicket = "";
			String lxml = BuildXmlHeader() + BuildSignonDesktopRequest() + "</" + GetRootElementName() + ">";
			String lresult = SendRawRequest(lxml);
			QbException lexception = null;
			XmlResponseReader lparser = new XmlResponseReader();
			try
			{
				lparser.x();
				lparser.tY(true);
				lparser.tN(lresult);
				// A null result means status code 0.
				lexception = ParseLogonResponse(lparser, 0, "/" + GetRootElementName() + "/SignonMsgsRs/SignonDesktopRs");

				if (lexception == null)
				{
					lparser.tp("/" + GetRootElementName() + "/SignonMsgsRs/SignonDesktopRs/SessionTicket");
					QboeFinalSessionTicket = lparser.PH();
					SetConnectionStringValue("QBOEFinalSessionTicket", QboeFinalSessionTicket);
				}
			}
			catch (Exception)
			{
				throw new QbErrorException(901, "Internal error in XML Parser (ParseForReturnedObject)");
			}

			if (lexception != null)
			{
				throw lexception;
			}
		}

		/// <summary>
		/// Gets the final ticket over HTTP from the login URL, passing application ID, connection
		/// ticket and preliminary session ticket as query values. The reply must start with status
		/// 000 and hold at least one more character; e.g. "000ABC" yields ticket "ABC", which is
		/// stored and written into the connection string.
		/// </summary>
		void FetchFinalSessionTicket()
		{

			// Construct the url
			if (QboeSessionTicket.Equals(""))
			{
				throw new QbErrorException(651, "You do not have a preliminary QBOE session ticket.");
			}

			if (qboeConnectionTicket.Equals(""))
			{
				throw new QbErrorException(651, "You do not have a QBOE connection ticket.");
			}

			if (applicationId.Equals(""))
			{
				throw new QbErrorException(651, "You have not specified your ApplicationID.");
			}

			HttpRequest conn = new HttpRequest(new NullCallback(), new Object());
			String url = QboeLoginUrl + "?serviceid=2004&appid=" + applicationId + "&conntkt=" + qboeConnectionTicket + "&sessiontkt=" + QboeSessionTicket;

			// An absolute login URL is used as it is, without the query values.
			if (!QboeAbsoluteLoginUrl.Equals(""))
			{
				url = QboeAbsoluteLoginUrl;
			}

			conn.UU(0);
			conn.tz(url);
			byte[] redirect = conn.Ke();
			String finalResult = StringUtil.NJ(redirect);

			if (finalResult.Length < 4)
			{
				throw new QbErrorException(651, "Unable to connect to QuickBooks Online. (Could not obtain final session ticket.)");
			}

			String first = StringUtil.V(finalResult, 0, 3);

			if (!first.Equals("000"))
			{
				throw new QbErrorException(651, "Unable to connect to QuickBooks Online. (Could not obtain final session ticket.)");
			}

			QboeFinalSessionTicket = StringUtil.Nl(finalResult, 3);
			SetConnectionStringValue("QBOEFinalSessionTicket", QboeFinalSessionTicket);
		}

        /// <summary>
        /// Tries to load the certificate from the configured store; a QbException leaves
        /// CertificateData unchanged.
        /// </summary>
        void LoadCertificateFromStore()
        {
            try
            {
                CertificateHandle q = new CertificateHandle(CertStoreType, CertStore, CertStorePassword, CertSubject);
                this.CertificateData = q.r();
                return;
            }
            catch (QbException) {}
        }

		/// <summary>
		/// The first value at path is parsed as the status code and the second, unescaped, goes
		/// into the message. Returns null when ParseQbStatus gives code 0; any failure, including a
		/// non-numeric code, becomes error 901.
		/// </summary>
		protected internal QbErrorException ParseLogonResponse(XmlResponseReader v, int t, String path)
		{
			try
			{
				v.tp(path);
				int code = int.Parse(v.tL(0));
				QbErrorException e = ParseQbStatus(code, "QuickBooks Online login failed: " + XmlResponseReader.UnescapeXml(v.tL(1)), t);

				if (e.ErrorCode() == 0)
				{
					return null;
				}

				return e;
			}
			catch (Exception)
			{
				throw new QbErrorException(901, "Internal error in XML Parser (ParseForReturnedObject)");
			}
		}

		/// <summary>
		/// newMessageSetID is added only when an id is set and no QBOE ticket is in use.
		/// </summary>
		String BuildMessagesOpeningTag()
		{
			String onerror = StopOnError ? "stopOnError" : "continueOnError";

			if (messageSetId.Equals("") || HasSessionTicket())
			{
				return "<" + GetRootElementName() + "MsgsRq onError=\"" + onerror + "\">";
			}
			else
			{
				return "<" + GetRootElementName() + "MsgsRq newMessageSetID = \"" + messageSetId + "\" onError=\"" + onerror + "\">";
			}
		}

		/// <summary>
		/// Renews a non-empty id and leaves an empty one empty, so ids stay off once cleared.
		/// </summary>
		protected internal void ResetMessageSetId()
		{
			if (!messageSetId.Equals(""))
			{
				messageSetId = GenerateMessageSetId();
			}
		}

        /// <summary>
        /// Shared by all instances; together with the hash code and the clock it keeps ids apart.
        /// </summary>
        protected internal static int RequestCounter = 0;
        /// <summary>
        /// Forms hash-ticks-counter, with ticks taken modulo 100000000 and the counter running 1 to
        /// 9999: after 9999 it resets to 0 and increments to 1. E.g. hash 42, ticks ending in
        /// 12345678 and counter 7 give "42-12345678-7".
        /// </summary>
        string GenerateMessageSetId()
        {
            if (RequestCounter > 9998)
                RequestCounter = 0;

            String rString = "" + GetHashCode() + "-" + System.DateTime.Now.Ticks % 100000000 + "-" + ++RequestCounter;
            return rString;
        }

		/// <summary>
		/// In POS mode any nonzero code is error 660. Otherwise 2020 gets a fixed message about the
		/// missing QBOE session ticket, and codes of 1000 or more go through MapErrorCode.
		/// </summary>
		protected internal QbErrorException ParseQbStatus(int code, String message, int t)
		{
			if (IsQbPos())
			{
				if (code != 0) // Actual return value of zero - not exception OR warning 
				{
					return new QbErrorException(660, message);
				}
			}
			else if (code == 2020)
			{
				int mapped = QbErrorException.MapErrorCode(code);
				return new QbErrorException(mapped, "Session authentication " +
					"required for this connection: " +
					"you must specify QBOESessionTicket " +
					"before connecting.");
			}
			else if (code >= 1000)
			{
				int mapped = QbErrorException.MapErrorCode(code);
				return new QbErrorException(mapped, message);
			}
			else
			{
				// Below 1000: 500 and 510 become errors 702 and 510, 520 is only a warning, 530 is
				// a warning only with a QBOE ticket and IgnoreQboeWarnings set and error 211
				// otherwise, other codes from 500 up become 999, and codes below 500 pass.
				switch (code)
				{
					case 500:
						return new QbErrorException(702, message);
					case 510:
						return new QbErrorException(510, message);
					case 520:
						this.ReportWarning(520, message);
						break;
					case 530:
						if (HasSessionTicket() && IgnoreQboeWarnings)
						{
							this.ReportWarning(530, message);
						}
						else
						{
							return new QbErrorException(211, message);
						}
						break;
					default:
						if (code >= 500)
						{
							return new QbErrorException(999, "Unrecognized QuickBooks warning: " +
								code + ": " + message);
						}
						break;
				}
			}

			// Code 0 means no error; ParseLogonResponse checks ErrorCode() for it.
			return new QbErrorException(0);
		}

		/// <summary>
		/// Maps a code from an "Error:" reply to an exception code and message; cases that set no
		/// message produce an exception with only the code. CheckPosResponse uses it for POS
		/// replies.
		/// </summary>
		QbErrorException CreateErrorFromCode(int v, String str)
		{
			int code = 0;
			String message = "";

			switch (v)
			{
				case 12345:
					code = 880;
					message = "Communication was manually interrupted.";
					break;
				case unchecked((int)0x80040400):
					code = 901;
					message = "XML Generation Error. The request that was issued " +
						"could not be understood by the Quickbooks request processor. " +
						"Please check the QBXML Version to make sure your request is supported.";
					break;
				case unchecked((int)0x80040401):
					code = 601;
					break;
				case unchecked((int)0x80040403):
					code = 602;
					break;
				case unchecked((int)0x80040404):
					code = 603;
					break;
				case unchecked((int)0x80040405):
					code = 604;
					message = "The software to support QuickBooks interaction " +
						"has not been installed on your system.";
					break;
				case unchecked((int)0x80040406):
					code = 605;
					message = "Company file does not exist, or is of an incorrect version.";
					break;
				case unchecked((int)0x80040407):
					code = 604;
					message = "The installation of QuickBooks is incomplete.";
					break;
				case unchecked((int)0x80040408):
					code = 606;
					break;
				case unchecked((int)0x80040409):
					code = 605;
					message = "The version of QuickBooks currently running cannot work with " +
						"the specified file.";
					break;
				case unchecked((int)0x8004040A):
					code = 602;
					message = "There is a different file open.";
					break;
				case unchecked((int)0x80040410):
					code = 607;
					break;
				case unchecked((int)0x80040414):
					code = 608;
					break;
				case unchecked((int)0x80040415):
					code = 609;
					break;
				case unchecked((int)0x80040416):
					code = 610;
					message = "If QuickBooks is not running, a file must be specified.";
					break;
				case unchecked((int)0x80040417):
					code = 610;
					message = "If no file is open in QuickBooks, a file must be specified.";
					break;
				case unchecked((int)0x80040418):
					code = 611;
					message = "This application has not accessed this QuickBooks company " +
						"data file before. The QuickBooks administrator must grant " +
						"permission to access this file for the first time.";
					break;
				case unchecked((int)0x80040419):
					code = 611;
					message = "The application's certificate is invalid.";
					break;
				case unchecked((int)0x8004041A):
					code = 611;
					message = "Access denied. This application does not have permission to access " +
						"this QuickBooks company data file. The QuickBooks administrator may " +
						"grant permission through the Integrated Application preferences.";
					break;
				case unchecked((int)0x8004041D):
					code = 611;
					message = "Automatic login access denied. If automatic login is required, the " +
						"QuickBooks administrator may grant permission through the Integrated " +
						"Application preferences.";
					break;
				case unchecked((int)0x8004041E):
					code = 611;
					message = "The application's certificate is expired. If you want to allow " +
						"automatic access, log on to QuickBooks, try again, and click " +
						"\"Allow Always\" when you are notified that the certificate has " +
						"expired.";
					break;
				case unchecked((int)0x80040423):
					code = 751;
					message = "This instance of QuickBooks does not support the requested " +
						"QBXMLVersion. Please ensure that the QBXMLVersion property is set " +
						"for the correct version of Quickbooks.";
					break;
				case unchecked((int)0x8004041F):
					code = 603;
					message = "QuickBooks Basic does not support integrated applications.";
					break;
				case unchecked((int)0x80040420):
					code = 611;
					message = "Access denied by the user.";
					break;
				case unchecked((int)0x80040422):
					code = 612;
					message = "QuickBooks cannot be accessed at this time. Another application is " +
						"interacting with QuickBooks and both cannot run simultaneously.";
					break;
				case unchecked((int)0x8004041C):
					code = 820;
					message = "A QuickBooks internal error has occurred. (Suggested workaround: Try setting " +
						"DelayAfterClose in QBConnectionString.)";
					break;
				case unchecked((int)0x8004040C):
					code = 821;
					message = "An attempt was made to use a session that was not properly initiated.";
					break;
				case unchecked((int)0x8004040D):
					code = 822;
					message = "An attempt was made to use a connection that is invalid or " +
						"was previously closed.";
					break;
				case unchecked((int)0x8004040F):
					code = 821;
					message = "An attempt was made to use a connection that was not " +
						"properly initiated.";
					break;
				case unchecked((int)0x8004040E):
					code = 823;
					message = "Not enough memory.";
					break;
				case unchecked((int)0x8004041B):
					code = 824;
					message = "Unable to lock the necessary information to allow this " +
						"application access to the company file. Try again later.";
					break;
				case unchecked((int)0x80040426):
					code = 699;
					message = "Scripts are not allowed to call QBXMLRP.";
					break;
				case unchecked((int)0x80040427):
					code = 699;
					message = "Unregistered QuickBooks.";
					break;
				case unchecked((int)0x80040428):
					code = 699;
					message = "The current request processor does not support the request.";
					break;
				case unchecked((int)0x80040429):
					code = 699;
					message = "The current messageset is not supported.";
					break;
				case unchecked((int)0x8004042A):
					code = 699;
					message = "Remote access is not allowed.";
					break;
				case unchecked((int)0x8004042B):
					code = 699;
					message = "Unsupported interface.";
					break;
				case unchecked((int)0x8004042C):
					code = 699;
					message = "Certificate has been revoked.";
					break;
				case unchecked((int)0x80040402):
					code = 699;
					message = "Unexpected error. Check the qbsdklog.txt file for possible, " +
						"additional information.";
					break;
				case unchecked((int)0x8004040B):
					code = 699;
					message = "Could not get the name of the current QuickBooks company " +
						"data file. ";
					break;
				case unchecked((int)0x80040411):
					code = 699;
					message = "Before calling the BeginSession method, you must call the " +
						"EndSession method to terminate the current session.";
					break;
				case unchecked((int)0x80040412):
					code = 699;
					message = "You cannot make multiple successive calls to the OpenConnection method. " +
						"Call CloseConnection before calling OpenConnection again. ";
					break;
				case unchecked((int)0x80040413):
					code = 699;
					message = "QuickBooks does not support the rollbackOnError value of the " +
						"onError attribute. ";
					break;
				case unchecked((int)0x80040424):
					code = 699;
					message = "QuickBooks did not finish its initialization. Please try again later. ";
					break;
				case unchecked((int)0x80040425):
					code = 699;
					message = "Invalid parameter.";
					break;
				case unchecked((int)0x80040421):
					// This case keeps the incoming value as the exception's code.
					code = unchecked((int)0x80040421);
					message = "The response from the Quickbooks request processor was not a valid " +
						"QBXML response. Please check the qbsdklog.txt file on your machine for " +
						"more details concerning this error.";
					break;
				default:
					if (str.Length > 0 && v == unchecked((int)0x80040421))
					{
						code = 699;
						message = "Error returned from QuickBooks: " + str;
					}
					// Values in this range without their own case become 699, with the number in
					// the text.
					if (v >= unchecked((int)0x80040400) && v <= unchecked((int)0x80040425))
					{
						code = 699;
						message = "The connection to QuickBooks failed, due to an " +
							"error of type " + v + ".";
					}
					else if (v == -2)
					{
						code = 850;
						message = "A required update to QuickBooks must be installed. Please " +
							"download and run the latest QuickBooks update from Intuit, and " +
							"try again.";
					}
					else if (v == -1)
					{
						code = 699;
						message = "The connection to QuickBooks failed for an unknown reason.";
					}
					else if (v == -4)
					{
						code = 881;
						message = Session.lastError;
					}
					else if (v == -3)
					{
						code = 851;
						message = "The Remote Connector was unable to communicate with QuickBooks on the " +
							"remote machine. Please ensure that QuickBooks 2002 Pro or higher is installed " +
							"on the remote machine, with all available updates.";
					}
					else
					{
						code = 851;
						message = "Unable to find the QuickBooks Request Processor on your system. " +
							"Please make sure your application is running a 32-bit process and that QuickBooks 2002 Pro or higher " +
							"is installed on your system, or use the Remote Connector.";
					}

					// Only this default path appends the code and, when present, Session.lastError
					// to the message.
					message = message + " (Error: " + StringUtil.Nx(v);

					if (Session.lastError.Length > 0)
					{
						message = message + " - " + Session.lastError;
					}

					message = message + ").";

					break;
			}

			QbErrorException e;

			if (message.Equals(""))
			{
				e = new QbErrorException(code);
			}
			else
			{
				e = new QbErrorException(code, message);
			}

			return e;
		}

		/// <summary>
		/// Dispatches on property names; in most branches v.pL() chooses between returning the
		/// current value as text and storing a new value from v, and stores fall through to return
		/// "". Names not handled here go to the base class.
		/// </summary>
		protected internal override String ReadProperty(QbxmlMessage v)
		{
			if (v.Q("IgnoreQBOEWarnings") || v.Q("QBOEIgnoreUnsupportedFields"))
			{
				if (v.pL())
					return "" + IgnoreQboeWarnings;
				else
					IgnoreQboeWarnings = v.pX();
			}
			else if (v.Q("sslacceptservercert"))
			{
				if (v.pL())
					return StringUtil.NJ(this.CertificateData);
				else
					this.CertificateData = StringUtil.Nc(v.pj());
			}
			else if (v.Q("QBOpenCompanyFile"))
			{
				// Read-only: asks Session for the open company file, "" on failure.
				return GetCompanyFile();
			}
			else if (v.Q("sslacceptservercertfile"))
			{
				// Reading gives ""; writing loads the named file.
				if (v.pL())
					return "";
				else
					LoadCertificate(v.pj());
			}
			else if (v.Q("SSLAcceptServerCertStoreType"))
			{
				// Each store setting reloads the certificate at once, so setting type, store,
				// password and subject in turn tries a load each time, and failed loads are
				// absorbed.
				if (v.pL())
					return "" + CertStoreType;

				CertStoreType = v.pR();
				LoadCertificateFromStore();
				return "";
			}
			else if (v.Q("SSLAcceptServerCertStore"))
			{
				if (v.pL())
					return CertStore;

				CertStore = v.pC();
				LoadCertificateFromStore();
				return "";
			}
			else if (v.Q("SSLAcceptServerCertStorePassword"))
			{
				if (v.pL())
					return CertStorePassword;

				CertStorePassword = v.pC();
				LoadCertificateFromStore();
				return "";
			}
			else if (v.Q("SSLAcceptServerCertSubject"))
			{
				if (v.pL())
					return CertSubject;

				CertSubject = v.pC();
				LoadCertificateFromStore();
				return "";
			}
			else if (v.Q("DebugTrace"))
			{
				if (v.pL())
					return IsDebugTrace() ? "True" : "False";
				else
					SetDebugTrace(v.pX());
			}
			else if (v.Q("EnforceMaxLength"))
			{
				if (v.pL())
					return IsEnforceMaxLength() ? "True" : "False";
				else
					SetEnforceMaxLength(v.pX());
			}
			else if (v.Q("qboeposturl"))
			{
				if (v.pL())
					return QboePostUrl;
				else
					QboePostUrl = v.pC();
			}
			else if (v.Q("qboeloginurl"))
			{
				if (v.pL())
					return QboeLoginUrl;
				else
					QboeLoginUrl = v.pC();
			}
			else if (v.Q("qboeabsoluteloginurl"))
			{
				if (v.pL())
					return QboeAbsoluteLoginUrl;
				else
					QboeAbsoluteLoginUrl = v.pC();
			}
			else if (v.Q("qbconnectionmode"))
			{
				if (v.pL())
					return "" + GetConnectionMode();
				else
					SetConnectionMode(v.pR());
			}
			else if (v.Q("UseNewRateUpdatePriority"))
			{
				if (v.pL())
					return UseNewRateUpdatePriority ? "True" : "False";
				else
					UseNewRateUpdatePriority = v.pX();
			}
			else if (v.Q("GetHighestVersion"))
			{
				// Takes the last line of the trimmed list: "1.0\n2.0\n13.0" yields "13.0"; with a
				// single line LastIndexOf gives -1 and pos + 1 is 0.
				String vlist = GetQbxmlVersionList();
				vlist = vlist.Trim();
				int pos = vlist.LastIndexOf("\n");
				return StringUtil.Nl(vlist, pos + 1);
			}
			else if (v.Q("GetRequestProcessorDLLVersion"))
			{
				return GetDllVersion();
			}
			else if (v.Q("GetSupportedVersions"))
			{
				return GetQbxmlVersionList();
			}
			else if (v.Q("AuthFlags"))
			{
				if (v.pL())
					return "" + Session.GetAuthFlags();

				Session.SetAuthFlags(v.pR());
				return "";
			}
			else if (v.Q("IsReadOnly"))
			{
				// This name reads and writes the log setting in Session.
				if (v.pL())
					return Session.IsLogEnabled() ? "True" : "False";

				Session.SetLogEnabled(v.pX());
				return "";
			}
			else if (v.Q("UnattendedModePref"))
			{
				if (v.pL())
					return Session.GetUmpLevel();

				Session.SetUmpLevel(v.pC());
				return "";
			}
			else if (v.Q("PersonalDataPref"))
			{
				if (v.pL())
					return Session.GetPdpLevel();

				Session.SetPdpLevel(v.pC());
				return "";
			}
			else if (v.Q("StopOnError"))
			{
				if (v.pL())
					return StopOnError ? "True" : "False";

				StopOnError = v.pX();
				return "";
			}
			else if (v.Q("RecordToFile"))
			{
				if (v.pL())
					return Session.GetRecordFile();

				Session.SetRecordFile(v.pC());
			}
			else if (v.Q("QBOEFinalSessionTicket"))
			{
				if (v.pL())
					return QboeFinalSessionTicket;

				// Also written into the connection string so the next parse keeps it.
				QboeFinalSessionTicket = v.pC();
				SetConnectionStringValue("QBOEFinalSessionTicket", QboeFinalSessionTicket);
			}
			else if (v.Q("QBPOS"))
			{
				if (v.pL())
					return "" + IsQbPos();

				SetQbPos(v.pX());
			}
			else if (v.Q("QBPOSVersion"))
			{
				if (v.pL())
					return Session.GetPosVersion() == null ? "" : Session.GetPosVersion();

				Session.SetPosVersion(v.pC());
			}
			else if (v.Q("QBPOSPractice"))
			{
				if (v.pL())
					return "" + Session.IsPosPractice();

				Session.SetPosPractice(v.pX());
			}
			else if (v.Q("DelayAfterOpen"))
			{
				if (v.pL())
					return "" + Session.GetDelayAfterOpen();

				Session.SetDelayAfterOpen(v.pR());
			}
			else if (v.Q("UserAgent"))
			{
				if (v.pL())
					return Session.GetUserAgent();

				Session.SetUserAgent(v.pC());
			}
			else
			{
				return base.ReadProperty(v);
			}
			return "";
		}

		/// <summary>
		/// Names match case-insensitively; qbconnectionmode can be set here, but GetSpecialField
		/// does not read it, and any other name raises 401.
		/// </summary>
		public virtual void SetSpecialField(string v, string value)
		{
			if (v.ToLower().Equals("qboeposturl"))
			{
				QboePostUrl = value;
			}
			else if (v.ToLower().Equals("qboeloginurl"))
			{
				QboeLoginUrl = value;
			}
			else if (v.ToLower().Equals("qboeabsoluteloginurl"))
			{
				QboeAbsoluteLoginUrl = value;
			}
			else if (v.ToLower().Equals("qbconnectionmode"))
			{
				SetConnectionMode(StringUtil.c(value));
			}
			else
			{
				throw new QbErrorException(401, v + " may not be accessed by SetSpecialField");
			}
		}

		virtual public String GetSpecialField(String v)
		{
			if (v.ToLower().Equals("qboeposturl"))
			{
				return QboePostUrl;
			}
			else if (v.ToLower().Equals("qboeloginurl"))
			{
				return QboeLoginUrl;
			}
			else if (v.ToLower().Equals("qboeabsoluteloginurl"))
			{
				return QboeAbsoluteLoginUrl;
			}
			else
			{
				throw new QbErrorException(401, v + " may not be accessed by GetSpecialField");
			}
		}

		/// <summary>
		/// Request type 1 with a placeholder body asks Session for the open company file; a
		/// QbException gives "".
		/// </summary>
		public String GetCompanyFile()
		{
			String res = "";
			try
			{
				res = SendRequest("x", 1);
			}
			catch (QbException)
			{
				res = "";
			}
			return res;
		}

		public String GetCompanyFileName()
		{
			return companyFile;
		}

		/// <summary>
		/// Returns 0 when the open file equals the configured CompanyFile after '/' becomes '\',
		/// else 1; "C:/a/b.qbw" and "C:\a\b.qbw" match, but the comparison is case-sensitive.
		/// </summary>
		public int CompareCompanyFile()
		{
			if (!connectionStringParsed)
			{
				EnsureConnectionStringParsed(false);
			}

			String computedpath = GetCompanyFile();
			String normalizedup = companyFile.Replace('/', '\\');
			computedpath = computedpath.Replace('/', '\\');

			if (!computedpath.Equals(normalizedup))
			{
				return 1;
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// Request types 103 and 104 are answered by Session; the version list is trimmed before
		/// use.
		/// </summary>
		internal String GetDllVersion()
		{
			String result = SendRequest("GET DLL VERSION", 103);
			return result;
		}

		internal String GetQbxmlVersionList()
		{
			String result = SendRequest("GET QBXML VERSION LIST", 104).Trim();
			return result;
		}

		/// <summary>
		/// Type 0 sends str as given; the id is renewed afterwards so the next batch gets a new
		/// newMessageSetID.
		/// </summary>
		protected internal String SendRawRequest(String str)
		{
			String receiver = SendRequest(str, 0);
			ResetMessageSetId();
			return receiver;
		}

        /// <summary>
        /// Only non-empty replies of at least six characters starting with "Error:" are errors; the
        /// numeric code after the prefix is mapped through CreateErrorFromCode, and a code that
        /// does not parse gives error 777.
        /// </summary>
        void CheckPosResponse(String str, int s)
        {
            if (str == null)
            {
                return;
            }
    
            if (str.Equals(""))
            {
                return;
            }

            if (str.Length < 6)
            {
                return;
            }

			if (StringUtil.V(str, 0, 6).Equals("Error:"))
			{
				int errorcode;
                try
                {
					errorcode = int.Parse(StringUtil.Nl(str, 7));
                }
				catch (Exception)
				{
					throw new QbErrorException(777, "parsing error");
				}
				throw CreateErrorFromCode(errorcode, str);
			}
		}

		/// <summary>
		/// Same "Error:" test, but the code and the text after the next space are used directly as
		/// the exception's code and message; without a space the message is "Unknown error." Code
		/// -4 is reported as 660 with Session.lastError.
		/// </summary>
		void CheckResponse(String str, int s)
		{
			if (str == null)
			{
				return;
			}

			if (str.Equals(""))
			{
				return;
			}

			if (str.Length < 6)
			{
				return;
			}

			if (StringUtil.V(str, 0, 6).Equals("Error:"))
			{
				String errorMessage = "";
				int errorcode;
				try
				{
					int pos = str.IndexOf(" ", 7);
					if (pos == -1)
					{
						errorcode = int.Parse(StringUtil.Nl(str, 7));
						errorMessage = "Unknown error.";
					}
					else
					{
						errorcode = int.Parse(StringUtil.V(str, 7, pos));
						errorMessage = StringUtil.Nl(str, pos + 1);
					}
					if (errorcode == -4)
					{
						errorcode = 660;
						errorMessage = "QBPOS Error: " + errorcode + " (" + Session.lastError + ").";
					}
				}
				catch (Exception)
				{
					throw new QbErrorException(777, "parsing error");
				}
				throw new QbErrorException(errorcode, errorMessage);
			}
		}

		/// <summary>
		/// Without a QBOE ticket, opens the session through request type 101. With one, it gets the
		/// final ticket by sign-on with the connection ticket when no preliminary session ticket is
		/// set, otherwise from the login URL.
		/// </summary>
		public void InitializeSession()
		{
			if (!HasSessionTicket())
			{
				SendRequest(".", 101);
			}
			else
			{
				if (QboeSessionTicket.Equals(""))
				{
					LoginWithConnectionTicket();
				}
				else
				{
					FetchFinalSessionTicket();
				}
				if (GetQbxmlVersion().IndexOf("CA") != -1)
				{
					if (GetQbxmlVersion().IndexOf("UK") != -1)
					{
						if (GetQbxmlVersion().IndexOf("OZ") != -1)
						{
							if (!this.IsVersionNewerThan("3.0"))
							{
								SetQbxmlVersion("3.0");
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Does nothing on QBOE connections; otherwise sends request type 102 and, on the local
		/// route with no Url, removes QBConnectionTicket from the connection string.
		/// </summary>
		public void ResetSession()
		{
			if (!HasSessionTicket())
			{
				SendRequest(".", 102);
				if (Url.Equals(""))
				{
					RemoveConnectionTicket();
				}
			}
		}

        /// <summary>
        /// Entry point for all traffic. Reparses the connection string, then routes: a QBOE ticket
        /// posts to QboePostUrl, an empty Url takes the local persistent route, otherwise the
        /// remote account-sync route with user, password, timeout and certificate. The reply then
        /// goes to the POS or non-POS "Error:" check.
        /// </summary>
        protected internal String SendRequest(String str, int s)
        {
            String data;

            // Blocks re-entry on the same object; the flag is cleared in finally even when the
            // send or the check throws.
            if (busy)
            {
				throw new QbErrorException(732, "Busy interacting with QuickBooks.");
            }

            data = "";

            try
            {
                busy = true;

                EnsureConnectionStringParsed(false);

                if (HasSessionTicket())
                {
                    data = Session.SendRequest(str, QboePostUrl);
                }
                else if (Url.Equals(""))
                {
                    data = Session.SendPersistentRequest(str, s, applicationId, applicationName, companyFile, connectionMode, UserDsn, this.DelayAfterClose, QbxmlVersion);
                }
                else
                {
                    data = Session.SendAccountSyncRequest(str, s, Url, userName, password, base.t, applicationId, applicationName, companyFile, connectionMode, this.DelayAfterClose, QbxmlVersion, this.CertificateData, useLocalConnection);
                }

                if (!IsQbPos())
                {
                    CheckResponse(data, s);
                }
                else
                {
                    CheckPosResponse(data, s);
                }
            }
            finally
            {
                busy = false;
            }

			return data;
		}
	}
}

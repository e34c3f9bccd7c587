/*
 * Runs a TCP listener that takes HTTP/1.0 POST requests with an XML body, checks each one, and
 * passes it to one shared session object (mqbPS) that talks to the accounting company file.
 * OnClientConnected adds a per-connection RequestContext, and OnDataReceived moves it through
 * request line, headers and body. SessionData_Validate then checks the Basic credentials, and
 * fParseLocalAuthPwd applies the integrity, address and read-only checks, calls executeRequest,
 * writes the HTTP reply and closes the socket. All connections share mqbPS and
 * mLastConnectionString, so executeRequest tears the session down whenever the product, POS mode
 * or connection string changes from the previous request. Settings are read and written as text
 * commands through GetOrSetSetting, and events go to the optional IEventSource listener.
 */
namespace QuickBooksConnector
{
    /// <summary>
    /// Plays several roles at once: it is the TCP server (through TcpServerBase), an event sink for
    /// the session layer and the object that settings commands are routed to.
    /// </summary>
    internal sealed class SyncServer : TcpServerBase, IServerEventSink, ConnectionListener, IServerService
    {
        /// <summary>
        /// Used to release the token handle that LogonUser returns, because SessionData_Validate
        /// only needs to know whether a logon succeeds and never keeps the token.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        internal static extern bool CloseHandle(nint handle);

        // Call LogonUser to obtain a handle to an access token.
        [System.Runtime.InteropServices.DllImport("advapi32.DLL", SetLastError = true)]
        public static extern bool LogonUser(string principal, string authority, string password, int logonType, int logonProvider, out nint token);

        /// <summary>
        /// Connection string that opened the current session; executeRequest compares each new
        /// request's string against it to decide whether the open session can be reused.
        /// </summary>
        private string mLastConnectionString;
        /// <summary>
        /// Optional receiver for every Fire* event; it stays null when the constructor's argument
        /// is not an IEventSource, and each Notify* method then does nothing.
        /// </summary>
        private IEventSource mListener = null;
        /// <summary>
        /// Authorized user entries, addressed by position; the index found at login is stored in
        /// the RequestContext and used later to fetch the same entry, so removing or reordering
        /// entries mid-request would point at the wrong user.
        /// </summary>
        private ObjectList mAllowedQBAuthList = new ObjectList();
        /// <summary>
        /// Used when the built-in local user connects (no list entry) and when a ConnectedToQB=true
        /// command opens a session by hand.
        /// </summary>
        private string mDefaultConnectionString = "";
        /// <summary>
        /// Sent to the session as an "AuthFlags=" config line before every executed request, so a
        /// change applies from the next request on.
        /// </summary>
        private int mAuthFlags = 0;
        /// <summary>
        /// The single session object shared by all connections; every request, reset and status
        /// check goes through it.
        /// </summary>
        private ListRequest mqbPS = null;
        /// <summary>
        /// Picks the LogonUser logon type for Windows-mode accounts: true gives 2, false gives 3.
        /// </summary>
        private bool mDefaultUseInteractiveLogon = false;
        /// <summary>
        /// Comma-separated list of addresses, host names or wildcard masks read by MatchAddress;
        /// empty means every address passes.
        /// </summary>
        private string mAllowedClients = "";
        /// <summary>
        /// Password for the built-in "\\localuser\\" account; when empty, SessionData_Validate
        /// falls back to QbConnection.GetLocalAuth().
        /// </summary>
        private string mLocalAuthToken = "";
        /// <summary>
        /// When false, LogRequest returns at once and OnClientConnected skips stamping createdAt.
        /// </summary>
        private bool mLogLastRequest = false;
        /// <summary>
        /// One RequestContext per open connection, found by IndexOf(ConnectionId); added on connect
        /// and removed on disconnect.
        /// </summary>
        private ObjectList mLocalAuthData = new ObjectList();

        /// <summary>
        /// The same mutex object goes to the base server and to the ListRequest, so both share one
        /// lock.
        /// </summary>
        public SyncServer(object newListener, object mutex1) : base(newListener, mutex1)
        {
            if (newListener is IEventSource)
            {
                this.mListener = (IEventSource)newListener;
            }
            // mqbPS has to exist before Reset runs, because Reset calls Shutdown and
            // HasOpenCompanyFile, which both dereference mqbPS.
            this.mqbPS = new ListRequest(this, mutex1);
            this.Reset();
        }

        /// <summary>
        /// Hands out the live list itself. Later AddSession calls show up in it, but Reset swaps in
        /// a new list, so a reference taken before Reset no longer follows the server.
        /// </summary>
        public ObjectList GetSessions()
        {
            ObjectList @return = this.mAllowedQBAuthList;
            return @return;
        }

        /// <summary>
        /// A session counts as open when its ticket string is non-empty; an empty ticket means
        /// nothing is open.
        /// </summary>
        public bool HasOpenCompanyFile()
        {
            bool @return = this.mqbPS.Session.GetTicket().Length > 0;
            return @return;
        }

        public int GetConnectionCount()
        {
            int @return = base.getIdleTimeout();
            return @return;
        }

        /// <summary>
        /// The base class reports its listening state as a number, and only the value 1 counts as
        /// listening here.
        /// </summary>
        public bool IsListening()
        {
            bool @return = this.getListeningState() == 1;
            return @return;
        }

        public string GetAllowedClients()
        {
            string @return = this.mAllowedClients;
            return @return;
        }

        public string GetLocalAuth()
        {
            string @return = mLocalAuthToken;
            return @return;
        }

        public bool IsLoggingLastRequest()
        {
            bool @return = this.mLogLastRequest;
            return @return;
        }

        public void SetLogLastRequest(bool value)
        {
            this.mLogLastRequest = value;
        }

        public void SetAllowedClients(string value)
        {
            this.mAllowedClients = value;
        }

        public void SetLocalAuth(string value)
        {
            this.mLocalAuthToken = value;
        }

        /// <summary>
        /// Zero is rejected with error 105; any other value goes straight to the base idle timeout.
        /// Reset uses this path to set 30.
        /// </summary>
        public void SetTimeout(int value)
        {
            if (value == 0)
            {
                throw new QbException(105, "Invalid timeout. All connections must be synchronous.");
            }
            base.setIdleTimeout(value);
        }

        /// <summary>
        /// true selects connection mode 1; false marks the server disconnected and goes back to
        /// mode 3, the same mode Reset sets.
        /// </summary>
        public void SetPersistentConnection(bool DoClose)
        {
            if (DoClose == true)
            {
                this.setConnectionMode(1);
            }
            else
            {
                this.setConnected(false);
                this.setConnectionMode(3);
            }
        }

        /// <summary>
        /// Puts the server back to defaults: stops listening, closes any open session, sets mode 3,
        /// port 2080 and a timeout of 30, clears connection strings and auth flags, and drops every
        /// user entry added by AddSession.
        /// </summary>
        public void Reset()
        {
            this.Shutdown();
            // Shutdown has already closed an open session in its finally block, so this check
            // normally finds nothing to close.
            if (this.HasOpenCompanyFile() == true)
            {
                this.mqbPS.ResetSession();
            }
            this.setConnected(false);
            this.setConnectionMode(3);
            this.setLocalPort(2080);
            this.mqbPS.ResetState();
            // Every path that resets the session's state re-applies this config line right away,
            // so it always holds after a reset.
            this.mqbPS.Config("ParseResponse=False");
            this.mLastConnectionString = "";
            this.mDefaultConnectionString = "";
            this.mAuthFlags = 0;
            this.SetTimeout(30);
            // A new list, not a cleared one, so references returned earlier by GetSessions keep
            // the old entries.
            this.mAllowedQBAuthList = new ObjectList();
        }

        /// <summary>
        /// The session is closed in finally, so an exception from StopListening still leaves no
        /// company file open; the exception itself still propagates.
        /// </summary>
        public void Shutdown()
        {
            this.NotifyStatus("", "Shutting down server.");
            try
            {
                base.StopListening();
            }
            finally
            {
                if (this.HasOpenCompanyFile() == true)
                {
                    this.mqbPS.ResetSession();
                }
            }
        }

        /// <summary>
        /// The persistent-connection monitor is started only when a persistent timeout is set at
        /// this moment; setting PersistentIdleTimeout afterwards does not start it until the next
        /// call.
        /// </summary>
        protected internal override void StartMonitorThread()
        {
            System.Threading.Thread th;
            if (this.mqbPS.Session.GetPersistentTimeout() != 0)
            {
                th = new System.Threading.Thread(new System.Threading.ThreadStart(this.MonitorPersistentConnection));
                th.Start();
            }
            base.StartMonitorThread();
        }

        /// <summary>
        /// Loops until mExit is set, each pass holding mutex2 so the countdown and check do not
        /// interleave with other code locked on it.
        /// </summary>
        private void MonitorPersistentConnection()
        {
            while (this.mExit == false)
            {
                lock (this.mutex2)
                {
                    // mExit is checked again after taking the lock, because it may have been set
                    // while this thread waited for the lock.
                    if (this.mExit == true)
                    {
                        return;
                    }
                    // The countdown runs on every pass, but CheckPersistentTimeout is only asked
                    // to act while a session is open.
                    this.mqbPS.Session.DecPersistentTimeout();
                    if (this.HasOpenCompanyFile() == true)
                    {
                        this.mqbPS.Session.CheckPersistentTimeout();
                    }
                    ThreadWaiter.Wait(this.mutex2);
                    // Adds a 100 ms pause after each wait before the loop checks mExit again.
                    System.Threading.Thread.Sleep(100);
                }
            }
        }

        // Log to the status listener.
        private void LogMessage(string ConnectionId, string Msg)
        {
            // Builds "[MM/dd/yyyy HH:mm:ss - host] message"; the " - host" part appears only for a
            // real connection id, so internal messages passed "" or "-1" carry only the time.
            var DateStr = DateFormatter.Format(System.DateTime.Now, "MM/dd/yyyy HH:mm:ss");
            var FinalMsg = "[" + DateStr;
            if (ConnectionId.Equals("-1") == false && ConnectionId.Length > 0)
            {
                FinalMsg += " - " + getClientHost(ConnectionId);
            }
            FinalMsg += "] " + Msg;
            // An empty connection id is reported to the listener as "-1", so listeners see one
            // marker for messages that belong to no connection.
            this.NotifyStatus(ConnectionId.Length > 0 ? ConnectionId : "-1", FinalMsg);
        }

        /// <summary>
        /// connId is an index into mAllowedQBAuthList, not the connection id; -1 means the built-in
        /// local user or no user, and then the user@host part is left out.
        /// </summary>
        private void LogRequest(string ConnectionId, string Msg, System.DateTime created, int connId)
        {
            if (this.IsLoggingLastRequest() == false)
            {
                return;
            }
            var DateStr = DateFormatter.Format(System.DateTime.Now, "HH:mm:ss");
            var FinalMsg = "[NOTIFY] Last request processed at " + DateStr + " ";
            if (ConnectionId.Equals("-1") == false && ConnectionId.Length > 0 && connId != -1)
            {
                var abc = (AuthInfo)this.mAllowedQBAuthList.getAt(connId);
                FinalMsg += "(from " + abc.GetUserName() + "@" + getClientHost(ConnectionId) + ") ";
            }
            FinalMsg += Msg;
            var totTime = (System.DateTime.Now - created);
            // Elapsed time since the context's createdAt in seconds, shown with two decimals; 1234
            // ms becomes "1.23".
            var totalSec = totTime.TotalMilliseconds / 1000;
            FinalMsg += " in " + totalSec.ToString("0.00") + " seconds.";
            this.NotifyStatus(ConnectionId, FinalMsg);
        }

        /// <summary>
        /// Makes sure the shared session matches what this request needs and then runs the task
        /// chosen by TaskCode; the returned string becomes the HTTP body. Codes other than those in
        /// the switch return "".
        /// </summary>
        private string executeRequest(string Request, string ConnectionString, int TaskCode, bool IsPos, bool IsPosPractice, string PosVersion, int DelayAfterOpen, string pUsername)
        {
            string @return = "";
            // -1 is folded into 0, so a request without an interaction-type header is sent as raw
            // XML.
            if (TaskCode == -1)
            {
                TaskCode = 0;
            }
            // Close existing session when switching between QuickBooks and POS.
            if (IsPos != this.mqbPS.IsQbPos())
            {
                this.mqbPS.ResetSession();
                this.mqbPS.ResetState();
                this.mqbPS.Config("ParseResponse=False");
            }
            // Close existing POS session if practice mode or POS version changes.
            if (this.HasOpenCompanyFile() == true && IsPos == true)
            {
                // A POS session is kept only while both practice mode and POS version match the
                // request; either change forces a new session.
                if (IsPosPractice != this.mqbPS.Session.GetPOSPractice() || PosVersion.Equals(this.mqbPS.Session.GetPOSVersion()) == false)
                {
                    this.mqbPS.ResetSession();
                    this.mqbPS.ResetState();
                    this.mqbPS.Config("ParseResponse=False");
                }
            }
            // Close existing QB session if connection string changes.
            if (this.HasOpenCompanyFile() == true)
            {
                // Compares against the string that opened the session, so two clients with
                // different company files cannot share one session.
                if (this.mLastConnectionString.Equals(ConnectionString) == false)
                {
                    this.mqbPS.ResetSession();
                    this.mqbPS.ResetState();
                    this.mqbPS.Config("ParseResponse=False");
                }
            }

            // Open new session if not already in session.
            if (this.HasOpenCompanyFile() == false)
            {
                this.mqbPS.SetRequestXml(ConnectionString);
                this.mqbPS.Config("ParseResponse=False");
                this.mLastConnectionString = ConnectionString;
            }
            // Applied on every request, whether or not the session was reopened.
            this.mqbPS.Config("AuthFlags=" + this.mAuthFlags);
            this.mqbPS.SetQbPos(IsPos);
            this.mqbPS.Session.SetDelayAfterOpen(DelayAfterOpen);
            if (IsPos == true)
            {
                this.mqbPS.Session.SetPOSPractice(IsPosPractice);
                this.mqbPS.Session.SetPOSVersion(PosVersion);
            }
            // 103, 104 and 1 return information, 0 sends the request XML, 101 and 102 open and
            // close the persistent session, 105 tests the credentials, and 106 compares company
            // files.
            switch (TaskCode)
            {
                case 103:
                    {
                        @return = this.mqbPS.GetDllVersion();
                        break;
                    }

                case 104:
                    {
                        @return = this.mqbPS.GetQbxmlVersionList();
                        break;
                    }

                case 1:
                    {
                        @return = this.mqbPS.GetCompanyFile();
                        break;
                    }

                case 0:
                    {
                        try
                        {
                            @return = this.mqbPS.SendRawXml(Request);
                        }
                        catch (System.Exception aq)
                        {
                            this.mqbPS.ResetSession();
                            LogMessage("-1", "QuickBooks Error: " + aq.Message);
                            LogMessage("", "Closed persistent connection to QuickBooks.");
                            throw;
                        }
                        break;
                    }

                // Opens the session only if none is open, so repeated open requests are harmless.
                case 101:
                    {
                        if (this.HasOpenCompanyFile() == false)
                        {
                            this.mqbPS.InitializeSession();
                            LogMessage("", "Opened persistent connection to QuickBooks.");
                        }
                        break;
                    }

                case 102:
                    {
                        // While a persistent timeout is set, close requests are only logged and
                        // the session stays open for the monitor thread to manage.
                        if (this.mqbPS.Session.GetPersistentTimeout() > 0)
                        {
                            LogMessage("", "Persistent connection enabled, ignoring close connection request.");
                        }
                        else
                        {
                            if (this.HasOpenCompanyFile() == true)
                            {
                                this.mqbPS.ResetSession();
                            }
                            LogMessage("", "Closed persistent connection to QuickBooks.");
                        }
                        break;
                    }

                // Opens and immediately closes a session to show that the current connection
                // string works; on failure the session is closed again and the error goes up.
                case 105:
                    {
                        try
                        {
                            LogMessage("", "Authorizing connection to QuickBooks (User " + pUsername + ").");
                            this.mqbPS.InitializeSession();
                            this.mqbPS.ResetSession();
                            LogMessage("", "Authorization to QuickBooks succeeded (User " + pUsername + ").");
                        }
                        catch (System.Exception er)
                        {
                            this.mqbPS.ResetSession();
                            LogMessage("-1", "Authorization to QuickBooks failed: " + er.Message);
                            throw;
                        }
                        break;
                    }
                // Returns the comparison result as text; "0" when no session is open or when the
                // comparison throws, since the catch swallows any error.
                case 106:
                    {
                        var companyStatus = 0;
                        if (this.HasOpenCompanyFile() == true)
                        {
                            try
                            {
                                this.mqbPS.SetRequestXml(ConnectionString);
                                LogMessage("", "Getting company file status.");
                                companyStatus = this.mqbPS.CompareCompanyFile();
                                LogMessage("", "Finished getting company file status.");

                                if (companyStatus > 0)
                                {
                                    LogMessage("-1", "The specified company file is different from the currently open company file. Specified company file: " + this.mqbPS.GetCompanyFileName());
                                }

                            }
                            catch (System.Exception)
                            {
                            }
                        }
                        @return = companyStatus + "";
                        break;
                    }
            }
            return @return;
        }

        /// <summary>
        /// Runs once the whole body has arrived: checks integrity, client address and read-only
        /// rules, builds the connection string, runs the request and writes the reply. Every path
        /// ends by closing the connection.
        /// </summary>
        private void fParseLocalAuthPwd(string ConnectionId)
        {
            string xmlRequest = "";
            string response = "";
            string resMessage = "";
            RequestContext sessionData = null;
            try
            {
                // A missing context (for example after a disconnect) makes the lookup throw, which
                // is logged and ends processing without sending a reply.
                sessionData = (RequestContext)this.mLocalAuthData.getAt(this.mLocalAuthData.IndexOf(ConnectionId));
            }
            catch (System.Exception)
            {
                this.LogMessage(ConnectionId, "No data at specified ConnectionId. (ProcessXMLRequest)");
                return;
            }

            // By this point errorText holds the complete request XML gathered in OnDataReceived
            // state 3.
            xmlRequest = sessionData.errorText;

            // Check integrity of the request using the MIC
            try
            {
                // The body is checked against the value of the X-AcctSyncMIC header; a
                // QbErrorException means the check failed.
                Checksum.VerifyChecksum(xmlRequest, sessionData.region);
            }
            catch (QbErrorException)
            {
                response = "HTTP/1.0 400 Bad Request\r\n";
                response += "Connection: close\r\n";
                response += "\r\n\r\n";
                this.SendData(ConnectionId, StringUtil.ToBytes(response));

                this.LogMessage(ConnectionId, "Integrity check failed, request was refused.");
                this.LogRequest(ConnectionId, "refused: integrity check failed", sessionData.createdAt, sessionData.maxItems);
                this.fCloseConnection(ConnectionId, false);
                return;
            }

            // Default connection string in case no matching user entry is found
            string connectionString = this.mDefaultConnectionString;
            // Set by SessionData_Validate: the index of the matching user entry, or -1 for the
            // built-in local user.
            int authDataIndex = sessionData.maxItems;
            string localUsername = "";

            AuthInfo qbAuth;

            if (authDataIndex != -1)
            {
                // The address test uses the server-wide AllowedClients list, not a list kept on
                // the user entry.
                qbAuth = (AuthInfo)this.mAllowedQBAuthList.getAt(authDataIndex);
                // verify this ip is allowed to use this entry

                if (!MatchAddress(this.GetAllowedClients(), ((ClientInfo)this.getOpenedClients()[ConnectionId]).GetRemoteHost()))
                {
                    response = "HTTP/1.0 403 Forbidden\r\n";
                    response += "Connection: close\r\n";
                    response += "\r\n\r\n";
                    this.SendData(ConnectionId, StringUtil.ToBytes(response));

                    this.LogMessage(ConnectionId, "Request refused: The IP address is not allowed.");
                    this.LogRequest(ConnectionId, "refused: The IP address is not allowed", sessionData.createdAt, authDataIndex);
                    this.fCloseConnection(ConnectionId, false);
                    return;
                }
                // verify that the request is not intended to modify data when the user account is read-only
                if (qbAuth.IsEncrypted() && !this.Request_IsReadRequest(ConnectionId, xmlRequest))
                {
                    response = "HTTP/1.0 403 Forbidden\r\n";
                    response += "Connection: close\r\n";
                    response += "\r\n\r\n";
                    this.SendData(ConnectionId, StringUtil.ToBytes(response));

                    this.LogMessage(ConnectionId, "Request refused: The user account is read-only and the current request would modify QuickBooks data.");
                    this.LogRequest(ConnectionId, "refused: The user account is read-only and the current request would modify QuickBooks data", sessionData.createdAt, authDataIndex);
                    this.fCloseConnection(ConnectionId, false);
                    return;
                }

                // The user entry's company file replaces the default connection string entirely.
                connectionString = qbAuth.GetCompanyFile();
                localUsername = qbAuth.GetUserName();
            }
            else
            {
                // verify this ip is allowed to use the global auth token
                if (!MatchAddress("localhost", ((ClientInfo)this.getOpenedClients()[ConnectionId]).GetRemoteHost()))
                {
                    response = "HTTP/1.0 403 Forbidden\r\n";
                    response += "Connection: close\r\n";
                    response += "\r\n\r\n";
                    this.SendData(ConnectionId, StringUtil.ToBytes(response));

                    this.LogMessage(ConnectionId, "Request refused: The IP address is not allowed.");
                    this.LogRequest(ConnectionId, "refused: The IP address is not allowed", sessionData.createdAt, authDataIndex);
                    this.fCloseConnection(ConnectionId, false);
                    return;
                }

                // Decodes the Basic header the same way SessionData_Validate does, only to get the
                // user name for logging.
                var debugMessage = sessionData.branch.Trim();
                if (debugMessage.StartsWith("Basic "))
                {
                    debugMessage = debugMessage.Substring(6).Trim();
                }

                debugMessage = StringUtil.FromBytes(StringUtil.DecodeBase64(StringUtil.ToBytes(debugMessage))).Trim();

                var foundU = AuthHeaderParser.GetKey(debugMessage);
                localUsername = foundU;
            }

            // Add the application name unless the connection string already sets it
            string applicationName = sessionData.operatorName.Replace("\"", "");
            // The check is case-insensitive through ToLower, so any casing of applicationname= in
            // the string stops a second one from being added.
            if (connectionString.ToLower().IndexOf("applicationname=") == -1 && applicationName.Length > 0)
            {
                if (connectionString.Length > 0)
                {
                    connectionString += " ";
                }
                connectionString += "ApplicationName=\"" + applicationName + "\"";
            }


            // perform request
            try
            {
                // RequestContext fields are passed positionally: startIndex is the interaction
                // type (task code), isComplete and isFinal are the POS and practice flags,
                // qbxmlVersion is the POS version and pageNumber the delay after open.
                resMessage = this.executeRequest(xmlRequest, connectionString, sessionData.startIndex, sessionData.isComplete, sessionData.isFinal, sessionData.qbxmlVersion, sessionData.pageNumber, localUsername);
            }
            catch (System.Exception err)
            {
                // request failed
                string errorMsg = "Error: " + err.Message;
                this.LogMessage(ConnectionId, errorMsg);

                // Send error message.
                response = "HTTP/1.0 517 Server " + errorMsg + "\r\n";
                response += "X-AcctSyncConnectorVersion: 2.0\r\n";
                response = response + "\r\n" + errorMsg + "\r\n";

                this.SendData(ConnectionId, StringUtil.ToBytes(response));
                this.LogRequest(ConnectionId, "failed: " + err.Message, sessionData.createdAt, authDataIndex);
                this.fCloseConnection(ConnectionId, false);
                return;
            }

            // request successfully processed. Send response.
            response = "HTTP/1.0 200 OK\r\n";
            response += "Content-Type: text/plain\r\n";
            response += "X-AcctSyncConnectorVersion: 2.0\r\n";
            // The length covers the trailing CRLF added after the body; a three-character result
            // gives Content-Length 5.
            response += "Content-Length: " + (resMessage.Length + 2) + "\r\n";
            response += "\r\n" + resMessage + "\r\n";

            // send response. if failed close.
            try
            {
                this.SendData(ConnectionId, StringUtil.ToBytes(response));
            }
            catch (QbException e)
            { // only happens if remote host has terminated the connection.
                this.LogMessage(ConnectionId, "Send Error: " + e.Message);

                this.LogRequest(ConnectionId, "failed: " + e.Message, sessionData.createdAt, authDataIndex);
                this.fCloseConnection(ConnectionId, false);
                return;
            }
            // The listener sees the response only after it has been sent.
            this.NotifyResponse(ConnectionId, authDataIndex, resMessage);
            this.LogRequest(ConnectionId, "completed", sessionData.createdAt, authDataIndex);
            this.fCloseConnection(ConnectionId, false);

        }

        /// <summary>
        /// IsError is passed through to the client's Close unchanged; every caller here passes
        /// false.
        /// </summary>
        private void fCloseConnection(string ConnectionId, bool IsError)
        {
            this.getClient(ConnectionId).Close(IsError);
        }

        /// <summary>
        /// Sends only the first byteLen bytes of the converted string; OnClientConnected uses it
        /// for "\r\n" with length 2, and the header state uses it with "" and 0.
        /// </summary>
        private void SendData(string ConnectionId, string sendBytes, int byteLen)
        {
            this.getClient(ConnectionId).Send(StringUtil.ToBytes(sendBytes), 0, byteLen);
        }

        private string getClientHost(string ConnectionId)
        {
            var @return = this.getClient(ConnectionId).GetRemoteHost();
            return @return;
        }

        /// <summary>
        /// Each call handles one chunk from the base server and acts on the connection's
        /// retryCount, which serves as the parse state: 4 waits for the POST line, 2 reads one
        /// header per call, and 3 gathers body text.
        /// </summary>
        protected internal override void OnDataReceived(string ConnectionId, byte[] data, bool IsPartial)
        {
            var myRequest = new RequestBuffer();
            myRequest.Load(data);
            RequestContext sessionData = null;
            try
            {
                sessionData = (RequestContext)this.mLocalAuthData.getAt(this.mLocalAuthData.IndexOf(ConnectionId));
            }
            catch (System.Exception)
            {
                this.LogMessage(ConnectionId, "No data at specified ConnectionId (DataIn).");
                return;
            }
            switch (sessionData.retryCount)
            {
                case 4:
                    {
                        // Verify it is a HTTP POST request
                        if (myRequest.IndexOf("POST / HTTP") != -1)
                        {
                            sessionData.retryCount = 2;
                        }
                        else
                        {
                            this.LogMessage(ConnectionId, "Invalid request refused: " + myRequest.GetText());
                            this.SendData(ConnectionId, StringUtil.ToBytes("HTTP/1.0 404 Not Found\r\nConnection: close\r\n\r\n\r\n"));
                            this.LogRequest(ConnectionId, "refused, invalid request", sessionData.createdAt, sessionData.maxItems);
                            this.fCloseConnection(ConnectionId, false);
                            // sessionData cannot be null here, because a failed lookup returned
                            // earlier; setting 0 leaves the context in a value no case handles, so
                            // later data on it is ignored.
                            if (sessionData != null)
                            {
                                sessionData.retryCount = 0;
                            }
                        }
                        break;
                    }

                case 2:
                    {
                        // Each header is passed to the listener before it is stored, including
                        // ones this server does not use.
                        var headerName = AuthHeaderParser.GetKey(myRequest.GetText());
                        var headerValue = AuthHeaderParser.GetValue(myRequest.GetText());
                        this.NotifyHeader(ConnectionId, headerName, headerValue);

                        // Names are matched case-sensitively, so a header sent as "content-length"
                        // is not recognized.
                        if (headerName.Equals("Content-Length") == true)
                        {
                            sessionData.offset = base.ToInt(headerValue.Trim());
                        }
                        else if (headerName.Equals("Authorization") == true)
                        {
                            sessionData.branch = headerValue.Trim();
                        }
                        else if (headerName.Equals("X-QBXMLVersion") == true)
                        {
                            sessionData.companyId = headerValue.Trim();
                        }
                        else if (headerName.Equals("X-AcctSyncVersion") == true)
                        {
                            sessionData.companyName = headerValue.Trim();
                        }
                        else if (headerName.Equals("X-AcctSyncInteractionType") == true)
                        {
                            sessionData.startIndex = base.ToInt(headerValue.Trim());
                        }
                        else if (headerName.Equals("X-AcctSyncApplicationName") == true)
                        {
                            sessionData.operatorName = headerValue.Trim();
                        }
                        else if (headerName.Equals("X-AcctSyncCompanyFile") == true)
                        {
                            sessionData.operatorId = headerValue.Trim();
                        }
                        else if (headerName.Equals("X-AcctSyncConnectionMode") == true)
                        {
                            sessionData.endIndex = base.ToInt(headerValue.Trim());
                        }
                        else if (headerName.Equals("X-AcctSyncMIC") == true)
                        {
                            sessionData.region = headerValue.Trim();
                        }
                        else if (headerName.Equals("X-AcctSyncAuthFlags") == true)
                        {
                            sessionData.department = headerValue.Trim();
                        }
                        else if (headerName.Equals("X-QBPOS") == true)
                        {
                            sessionData.isComplete = headerValue.ToLower().Equals("true");
                        }
                        else if (headerName.Equals("X-QBPOSPractice") == true)
                        {
                            sessionData.isFinal = headerValue.ToLower().Equals("true");
                        }
                        else if (headerName.Equals("X-QBPOSVersion") == true)
                        {
                            sessionData.qbxmlVersion = headerValue.Trim();
                        }
                        else if (headerName.Equals("X-DelayAfterOpen") == true)
                        {
                            sessionData.pageNumber = base.ToInt(headerValue.Trim());
                        }
                        else if (myRequest.GetLength() == 0)
                        {
                            // With no Content-Length the request has no body to process, so the
                            // state goes back to 4 and no reply is sent.
                            if (sessionData.offset == 0)   // if no body
                            {
                                sessionData.retryCount = 4;
                            }
                            else
                            {
                                sessionData.retryCount = 3; // waiting for body

                                // A zero-length send; the body buffer is cleared only now, so text
                                // stored there earlier is dropped.
                                this.SendData(ConnectionId, "", 0);
                                sessionData.errorText = ""; // holds the XML request
                            }
                        }
                        break;
                    }

                case 3:
                    {
                        // Credentials are checked again on every body chunk. A failure sends 401
                        // and closes, so nothing of the body is kept after a rejected chunk.
                        if (this.SessionData_Validate(ConnectionId, sessionData) == true)
                        {
                            sessionData.errorText += myRequest.GetText();
                            this.NotifyRequest(ConnectionId, sessionData.maxItems, myRequest.GetText());
                            // Compares the character count of the gathered text with
                            // Content-Length; processing starts as soon as it reaches or passes
                            // that number.
                            if (sessionData.errorText.Length >= sessionData.offset)
                            {
                                this.fParseLocalAuthPwd(ConnectionId);
                            }
                        }
                        break;
                    }
            }

        }

        /// <summary>
        /// Linear search for the first entry whose user name matches case-insensitively; if two
        /// entries share a name, the earlier one wins. Returns -1 when none match.
        /// </summary>
        private int getClientIdFromAuthList(string UserName)
        {
            int result = -1;
            var ti = 0;
            while (ti < this.mAllowedQBAuthList.countItem())
            {
                // Search existing list of authorized users.
                AuthInfo at = (AuthInfo)this.mAllowedQBAuthList.getAt(ti);
                if (StringUtil.EqualsIgnoreCase(at.GetUserName(), UserName))
                {
                    result = ti;
                    break;
                }

                ti++;
            }
            return result;
        }

        /// <summary>
        /// Decodes the Basic credentials, checks them in one of three ways, lets the listener see
        /// the result, and on success stores the user index in maxItems. On failure it sends 401
        /// and closes the connection itself, so callers only need to stop.
        /// </summary>
        private bool SessionData_Validate(string ConnectionId, RequestContext sessionData)
        {
            // Reset first so a failed check never leaves the index from an earlier chunk in place.
            sessionData.maxItems = -1;
            string authHeaderValue = sessionData.branch.Trim();
            if (authHeaderValue.StartsWith("Basic "))
            {
                // Strips the "Basic " prefix (six characters) if present; a header without it is
                // decoded as is.
                authHeaderValue = authHeaderValue.Substring(6).Trim();
            }
            // get username & password from header
            authHeaderValue = StringUtil.FromBytes(StringUtil.DecodeBase64(StringUtil.ToBytes(authHeaderValue))).Trim();
            string foundU = AuthHeaderParser.GetKey(authHeaderValue);
            string foundP = AuthHeaderParser.GetValue(authHeaderValue);

            // Missing parts become empty strings so the comparisons below never run on null.
            if (foundU == null)
            {
                foundU = "";
            }
            if (foundP == null)
            {
                foundP = "";
            }

            // A one-element array so the listener, which gets the same array in
            // NotifyAuthorization, can change the verdict; validPass[0] is only read after that
            // call.
            var validPass = new bool[1];
            validPass[0] = false;
            var connId = -1;
            try
            {
                connId = this.getClientIdFromAuthList(foundU);
                if (connId != -1)
                {
                    var anObj = (AuthInfo)this.mAllowedQBAuthList.getAt(connId);
                    // Auth mode 1 checks the password with a Windows logon; every other mode
                    // compares against the stored password.
                    if (anObj.GetAuthMode() == 1)
                    {
                        // Windows login
                        var windowsDom = "";

                        // is username a domain account (username like domain\user)?
                        var windowsUsrname = foundU;
                        // A name such as DOMAIN\\alice is split at the first backslash into domain
                        // and user; without a backslash the domain stays empty.
                        var sep = windowsUsrname.IndexOf("\\");
                        if (sep > -1)
                        {
                            windowsDom = windowsUsrname.Substring(0, sep);
                            windowsUsrname = windowsUsrname.Substring(sep + 1);
                        }

                        nint token = System.IntPtr.Zero;
                        int logonType = (this.mDefaultUseInteractiveLogon) ? 2 : 3;
                        // The return value is not checked; success is judged only by whether a
                        // non-zero token handle came back.
                        LogonUser(windowsUsrname, windowsDom, foundP, logonType, 0, out token);

                        if (token != System.IntPtr.Zero)
                        {
                            validPass[0] = true;
                            CloseHandle(token);
                        }
                        else
                        {
                            // The logon error text goes to the status listener with connection id
                            // "-1".
                            ReportError(ErrorMessages.GetLogonError());
                            validPass[0] = false;
                        }
                    }
                    else
                    {
                        // simple string password validation
                        if (foundP.Equals(anObj.GetPassword()) == true)
                        {
                            validPass[0] = true;
                        }
                        else
                        {
                            // compare against the stored password hash
                            QbXmlRequestMessage hashInput = new QbXmlRequestMessage(null, new object());
                            hashInput.SetMode(2);
                            hashInput.SetEncoded(true);
                            hashInput.SetInput(StringUtil.GetUtf8Bytes(foundP));
                            hashInput.Process();
                            QbXmlResponseMessage hashOutput = new QbXmlResponseMessage(null, new object());
                            hashOutput.SetInput(hashInput.GetOutput());
                            hashOutput.Algorithm = 8;
                            hashOutput.Process();
                            if (StringUtil.ToHexString(hashOutput.GetOutput()).Equals(anObj.GetPassword()) == true)
                            {
                                validPass[0] = true;
                            }
                        }
                    }

                }
                // Also allow use if maintainer enters global username and password combo.
                else if (foundU.Equals("\\localuser\\") && string.IsNullOrEmpty(foundP) == false)
                {
                    // With no LocalAuth setting, the value from QbConnection.GetLocalAuth() is
                    // used; if that throws, a warning is logged and the result stays false.
                    if (StringUtil.IsNullOrEmpty(this.GetLocalAuth()) == true)
                    {
                        try
                        {
                            validPass[0] = foundP.Equals(QbConnection.GetLocalAuth());
                        }
                        catch (System.Exception ex)
                        {
                            LogMessage(ConnectionId, "Warning: " + ex.Message);
                        }
                    }
                    else
                    {
                        validPass[0] = foundP.Equals(this.GetLocalAuth());
                    }
                }
            }
            catch (System.Exception)
            {
                // Any exception during the check, including one from the Windows logon path,
                // counts as a failed login.
                validPass[0] = false;
            }
            this.NotifyAuthorization(ConnectionId, connId, foundU, foundP, validPass);

            if (validPass[0] == false)
            {

                // The 401 reply carries a WWW-Authenticate Basic challenge so HTTP clients know to
                // send credentials.
                var defaultBasicRealm = "HTTP/1.0 401 Authorization Required\r\n";
                defaultBasicRealm += "WWW-Authenticate: Basic realm=\"EvsaVelQB Remote Connector\"\r\n";
                defaultBasicRealm += "Connection: close\r\n";
                defaultBasicRealm += "\r\n\r\n";
                this.SendData(ConnectionId, StringUtil.ToBytes(defaultBasicRealm));

                this.LogMessage(ConnectionId, "Connection refused: " + foundU);
                this.LogRequest(ConnectionId, "refused: authorization required", sessionData.createdAt, connId);
                this.fCloseConnection(ConnectionId, false);
                return false;
            }
            else
            {
                // -1 here means the built-in local user; fParseLocalAuthPwd reads this value to
                // pick its address and connection-string rules.
                sessionData.maxItems = connId;
            }
            return true;
        }

        // check if its a QB 'read-only' request
        private bool Request_IsReadRequest(string ConnectionId, string xmlRequest)
        {
            // Returns true only when the message-set element exists, has at least one child, and
            // every child name ends in "QueryRq". Parse errors, a missing element or an empty set
            // all return false, which read-only accounts then refuse.
            try
            {
                XmlResponseReader reqXn = new XmlResponseReader();
                reqXn.SetBuildDom(true);
                reqXn.Parse(xmlRequest);

                // The root name comes from the session and the message-set name depends on the
                // current POS mode, so the path checked follows the session's mode.
                string msgSetXpath = "/" + this.mqbPS.GetRootElementName() + "/" + (this.mqbPS.IsQbPos() ? "QBPOSXMLMsgsRq" : "QBXMLMsgsRq");
                if (reqXn.HasXPath(msgSetXpath) == true)
                {
                    reqXn.SetXPath(msgSetXpath);
                    int rc = reqXn.GetChildCount();
                    if (rc > 0)
                    {
                        var reqCol = reqXn.GetChildren();
                        var ri = 0;
                        // The loop runs only after rc > 0 has been checked, so the first itemAt(0)
                        // always has an element.
                        do
                        {
                            // get the action objects
                            XmlNode rqXmlObj = (XmlNode)reqCol.itemAt(ri);
                            string tmpStr3 = rqXmlObj.GetName();
                            if (tmpStr3.EndsWith("QueryRq") == false)
                            {
                                return false;
                            }
                            ri++;
                        }
                        while (ri < rc);
                        return true;
                    }
                    else
                    {
                        this.LogMessage(ConnectionId, "Error when checking if request is read-only: invalid request.");
                        return false;
                    }
                }
                else
                {
                    this.LogMessage(ConnectionId, "Error when checking if request is read-only: invalid request.");
                    return false;
                }
            }
            catch (System.Exception er)
            {
                this.LogMessage(ConnectionId, "Error when checking if request is read-only: " + er.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns true for an empty mask list, for any address that "localhost" resolves to, and
        /// for any mask that matches exactly, through DNS or through the wildcard walk.
        /// Dns.GetHostAddresses throws for names it cannot resolve, and that exception leaves this
        /// method.
        /// </summary>
        private bool MatchAddress(string strMask, string testAddress)
        {
            if (string.IsNullOrEmpty(strMask))
                return true;

            // Empty entries from doubled commas are dropped, and each mask is trimmed before use.
            string[] masks = strMask.Split(new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);
            System.Net.IPAddress[] ipAddr = System.Net.Dns.GetHostAddresses("localhost");

            // local addresses are always allowed
            for (int a = 0; a < ipAddr.Length; a++)
            {
                if (ipAddr[a].ToString().Equals(testAddress))
                {
                    return true;
                }
            }

            for (int i = 0; i < masks.Length; i++)
            {
                string mask = masks[i].Trim();

                if (mask.Equals(testAddress))
                {
                    return true;
                }

                // A mask without '*' is treated as a host name or address and resolved; for
                // example "server1" passes if any address it resolves to equals the client's text
                // form.
                if (mask.Contains("*") == false)
                {
                    System.Net.IPAddress[] ipAddrTest = System.Net.Dns.GetHostAddresses(mask);
                    for (int t = 0; t < ipAddrTest.Length; t++)
                    {

                        if (ipAddrTest[t].ToString().Equals(testAddress))
                        {
                            return true;
                        }
                    }
                }
                // It contains wildcard;
                else
                {
                    string tmpTest = testAddress;
                    string tmpMask = mask;

                    // If either string runs out before a decision, the loop ends and this mask
                    // fails.
                    while (tmpTest.Length > 0 && tmpMask.Length > 0)
                    {
                        if (tmpMask.Equals("*") == true)
                        {
                            return true;
                        }
                        else if (tmpMask[0] == '*')
                        {
                            // Runs of '*' are collapsed; a mask that is only stars after that
                            // matches whatever is left.
                            while (tmpMask.Length > 0 && tmpMask[0] == '*')
                            {
                                tmpMask = tmpMask.Substring(1);
                            }

                            if (tmpMask.Length == 0)
                            {
                                return true;
                            }

                            // Finds the next literal piece after the star and jumps to its first
                            // occurrence. Mask "*.5" against "2.5" takes ".5", finds it at 1 and
                            // leaves ".5" for both sides, which then match exactly on the next
                            // pass.
                            int nxt = tmpMask.IndexOf("*");
                            var mkTmp = (nxt < 0) ? tmpMask : tmpMask.Substring(0, nxt);

                            // Only the first occurrence is tried; no other position is searched if
                            // the rest fails.
                            var loc = tmpTest.IndexOf(mkTmp);
                            if (loc >= 0)
                            {
                                tmpTest = tmpTest.Substring(loc);
                            }
                            else
                            {
                                break;
                            }
                        }
                        else
                        {
                            var nxt = tmpMask.IndexOf("*");

                            // simple no wildcard anywhere
                            if (nxt < 0)
                            {
                                if (tmpMask.Equals(tmpTest))
                                {
                                    return true;
                                }
                                else
                                {
                                    break;
                                }
                            }

                            // The literal part before the next '*' must equal the start of the
                            // address; "10.*" against "10.2.5" removes "10." and continues with
                            // "*" against "2.5".
                            if (tmpTest.Length >= nxt && tmpTest.Substring(0, nxt).Equals(tmpMask.Substring(0, nxt)))
                            {
                                // strip down the masked parts
                                tmpTest = tmpTest.Substring(nxt);
                                tmpMask = tmpMask.Substring(nxt);
                            }
                            else
                            {
                                break;
                            }

                        }
                    }
                }

                // if no match found... move to next address
            }

            return false;
        }

        /// <summary>
        /// Appends an entry to the user list; its position becomes the index that logins and the
        /// ReadOnly setting refer to.
        /// </summary>
        public void AddSession(string connectionStr, string localPwd, string allowedClients, int authflags)
        {
            this.mAllowedQBAuthList.Add(new AuthInfo(connectionStr, localPwd, allowedClients, authflags));
        }

        //////////////////////////////////////////////////////////
        // Event handlers
        //////////////////////////////////////////////////////////
        protected internal override void OnClientConnected(string connId, int clientPort, string clientIP)
        {
            this.LogMessage(connId, "Client has connected.");
            // Sends a CRLF to the client as soon as it connects, before any request is read.
            this.SendData(connId, "\r\n", 2);
            IEventSource sendr = this.mListener;
            if (sendr != null)
            {
                sendr.FireConnected(connId, clientPort, clientIP);
            }

            // The context starts with the value 4, the state that OnDataReceived's request-line
            // case handles.
            var newClient = new RequestContext(connId, 4);
            if (this.IsLoggingLastRequest() == true)
            {
                // createdAt is set only while logging is on; LogRequest later measures elapsed
                // time from it.
                newClient.createdAt = System.DateTime.Now;
            }
            this.mLocalAuthData.append(newClient);
        }

        /// <summary>
        /// The disconnect event is raised in finally, so the listener hears of it even if removing
        /// the context throws.
        /// </summary>
        protected internal override void OnClientDisconnected(string connId, int clientPort, string clientIP)
        {
            this.LogMessage(connId, "Client has disconnected.");
            try
            {
                this.mLocalAuthData.removeAt(this.mLocalAuthData.IndexOf(connId));
            }
            finally
            {
                IEventSource sendr = this.mListener;
                if (sendr != null)
                {
                    sendr.FireDisconnected(connId, clientPort, clientIP);
                }
            }
        }

        /// <summary>
        /// Each Notify method reads the listener field once into a local and returns quietly when
        /// it is null.
        /// </summary>
        protected internal void NotifyStatus(string connectionId, string message)
        {
            IEventSource sendr = this.mListener;
            if (sendr != null)
            {
                sendr.FireStatus(connectionId, message);
            }

        }

        protected internal void NotifyAuthorization(string ConnectionId, int connId, string un, string pw, bool[] validityResult)
        {
            IEventSource sendr = this.mListener;
            if (sendr != null)
            {
                sendr.FireAuthorization(ConnectionId, connId, un, pw, validityResult);
            }

        }

        protected internal void NotifyRequest(string ConnectionId, int connId, string data)
        {
            IEventSource sendr = this.mListener;
            if (sendr != null)
            {
                sendr.FireRequest(ConnectionId, connId, data);
            }

        }

        protected internal void NotifyResponse(string ConnectionId, int connId, string respData)
        {
            IEventSource sendr = this.mListener;
            if (sendr != null)
            {
                sendr.FireResponse(ConnectionId, connId, respData);
            }

        }

        protected internal void NotifyHeader(string ConnectionId, string headerName, string headerValue)
        {
            IEventSource sendr = this.mListener;
            if (sendr != null)
            {
                sendr.FireHeader(ConnectionId, headerName, headerValue);
            }

        }

        /// <summary>
        /// Handles one get or set command: a get returns the current value as text, a set stores it
        /// and returns "". Names not handled here fall through to the base class.
        /// </summary>
        protected internal override string GetOrSetSetting(QbxmlMessage cmdLine)
        {
            // Command Parser
            string @return;
            // DefaultAuthFlags and AuthFlags are two names for the same field.
            if ((cmdLine.Matches("DefaultAuthFlags") || cmdLine.Matches("AuthFlags")) == true)
            {
                if (cmdLine.checkIsGetRequest())
                {
                    @return = this.mAuthFlags + "";
                }
                else
                {
                    this.mAuthFlags = cmdLine.GetIntegerValue();
                    @return = "";
                }

            }
            else if (cmdLine.Matches("DefaultConnectionString") == true)
            {
                if (cmdLine.checkIsGetRequest())
                {
                    @return = this.mDefaultConnectionString;
                }
                else
                {
                    this.mDefaultConnectionString = cmdLine.GetStringValue();
                    @return = "";
                }

            }
            else if (cmdLine.Matches("ConnectedToQB") == true)
            {
                if (cmdLine.checkIsGetRequest())
                {
                    @return = this.HasOpenCompanyFile() ? "True" : "False";
                }
                else if (cmdLine.GetBooleanValue() == false)
                {
                    this.mqbPS.ResetSession();
                    @return = "";
                }
                else if (this.HasOpenCompanyFile() == true)
                {
                    // Setting true while a session is open is an error (104), not a no-op.
                    throw new QbException(104, "Already connected to QuickBooks.");

                }
                else
                {
                    // Opens with the default connection string but does not update
                    // mLastConnectionString, so the next request whose connection string differs
                    // from the stored one resets this session.
                    this.mqbPS.SetRequestXml(this.mDefaultConnectionString);
                    this.mqbPS.InitializeSession();
                    LogMessage("", "Opened persistent connection to QuickBooks.");
                    @return = "";
                }

            }
            else if (cmdLine.Matches("UseInteractiveLogon") == true)
            {
                if (cmdLine.checkIsGetRequest())
                {
                    @return = this.mDefaultUseInteractiveLogon + "";
                }
                else
                {
                    this.mDefaultUseInteractiveLogon = cmdLine.GetBooleanValue();
                    @return = "";
                }

            }
            else if (cmdLine.Matches("PersistentIdleTimeout") == true)
            {
                if (cmdLine.checkIsGetRequest())
                {
                    @return = this.mqbPS.Session.GetPersistentTimeout() + "";
                }
                else
                {
                    // A value set here is only used by the monitor thread if it is non-zero when
                    // StartMonitorThread runs.
                    this.mqbPS.Session.SetPersistentTimeout(cmdLine.GetIntegerValue());
                    @return = "";
                }

            }
            else if (cmdLine.Matches("QBPOS") == true)
            {
                if (cmdLine.checkIsGetRequest())
                {
                    @return = this.mqbPS.Session.GetQbPos() + "";
                }
                else
                {
                    this.mqbPS.Session.SetQbPos(cmdLine.GetBooleanValue());
                    @return = "";
                }

            }
            else if (cmdLine.Matches("QBPOSVersion") == true)
            {
                if (cmdLine.checkIsGetRequest())
                {
                    @return = this.mqbPS.Session.GetPOSVersion();
                }
                else
                {
                    this.mqbPS.Session.SetPOSVersion(cmdLine.GetStringValue());
                    @return = "";
                }

            }
            else if (cmdLine.Matches("QBPOSComputerName") == true)
            {
                if (cmdLine.checkIsGetRequest())
                {
                    @return = this.mqbPS.Session.GetPOSComputerName();
                }
                else
                {
                    this.mqbPS.Session.SetPOSComputerName(cmdLine.GetStringValue());
                    @return = "";
                }

            }
            else if (cmdLine.Matches("QBPOSPractice") == true)
            {
                if (cmdLine.checkIsGetRequest())
                {
                    @return = this.mqbPS.Session.GetPOSPractice() + "";
                }
                else
                {
                    this.mqbPS.Session.SetPOSPractice(cmdLine.GetBooleanValue());
                    @return = "";
                }

            }
            else if (cmdLine.Matches("DelayAfterOpen") == true)
            {
                if (cmdLine.checkIsGetRequest())
                {
                    @return = this.mqbPS.Session.GetDelayAfterOpen() + "";
                }
                else
                {
                    this.mqbPS.Session.SetDelayAfterOpen(cmdLine.GetIntegerValue());
                    @return = "";
                }

            }
            else if (cmdLine.Matches("ReadOnly") == true)
            {
                // The option value picks a user entry by position; an index out of range returns
                // "" for both get and set and changes nothing.
                var authDataIndex = cmdLine.getOptionsValue();
                if (authDataIndex < 0 || authDataIndex >= this.mAllowedQBAuthList.countItem())
                {
                    return "";
                }

                var qbAuth = (AuthInfo)this.mAllowedQBAuthList.itemAt(authDataIndex);
                if (cmdLine.checkIsGetRequest())
                {
                    @return = qbAuth.IsEncrypted() ? "True" : "False";
                }
                else
                {
                    // Sets the flag that fParseLocalAuthPwd reads as read-only for this entry.
                    qbAuth.SetEncrypted(cmdLine.GetBooleanValue());
                    @return = "";
                }

            }
            else if (cmdLine.Matches("AllowedClients") == true)
            {
                if (cmdLine.checkIsGetRequest())
                {
                    @return = this.GetAllowedClients();
                }
                else
                {
                    this.SetAllowedClients(cmdLine.GetStringValue());
                    @return = "";
                }

            }
            else if (cmdLine.Matches("LogLastRequest") == true)
            {
                if (cmdLine.checkIsGetRequest())
                {
                    @return = (this.IsLoggingLastRequest() == true) ? "True" : "False";
                }
                else
                {
                    this.SetLogLastRequest(cmdLine.GetBooleanValue());
                    @return = "";
                }

            }
            else if (cmdLine.Matches("LocalAuth") == true)
            {
                if (cmdLine.checkIsGetRequest())
                {
                    @return = this.GetLocalAuth();
                }
                else
                {
                    this.SetLocalAuth(cmdLine.GetStringValue());
                    @return = "";
                }

            }
            else
            {
                @return = base.GetOrSetSetting(cmdLine);
            }

            return @return;
        }

        public void OnSessionEvent(int code, string message)
        {
        }

        public void ReportError(string value)
        {
            // Errors are sent as status messages with connection id "-1", the marker for messages
            // that belong to no connection.
            this.NotifyStatus("-1", value);
        }
    }

}

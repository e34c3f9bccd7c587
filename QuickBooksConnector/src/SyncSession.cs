/*
 * Runs accounting requests on a dedicated single-threaded-apartment worker thread while the
 * calling thread blocks for the answer. Settings are stored through setters; each public Send
 * method copies its arguments into fields, starts the worker when needed, and then writes an
 * action code into pendingAction. The worker loop, holding the shared lock, dispatches on that
 * code, stores the answer in result and resets the code to 0, which releases WaitForResult. A
 * session ticket can outlive one call, and it is closed when later calls name different parameters
 * or its timeout passes. Two small value holders follow: one for credentials whose mode is limited
 * to 0 or 1, and one for per-request fields that compares equal to a string matching its request
 * name.
 */
using System;
using System.Data.Common;
using System.Threading;
using Microsoft.VisualBasic;
using QuickBooksConnector;

namespace QuickBooksConnector {
/// <summary>
/// One instance is shared by the caller and its worker thread, and fields carry data both ways:
/// requestXml and the connection settings go in, and result and sessionTicket come out. For this
/// reason every Send method sets its inputs before it assigns pendingAction.
/// </summary>
internal sealed class SyncSession : IServerService
{
    /// <summary>
    /// Request body read by whichever action the worker runs.
    /// </summary>
    private string requestXml;
    /// <summary>
    /// Filled only by the two HTTP post paths, and only when they return "Error: -4"; it then holds
    /// the detailed failure text.
    /// </summary>
    internal string lastError = "";

    private string qbxmlVersion = "";
    private string appId;
    private string appName;
    private string companyFile;
    private string recordFile = "";
    private string postUrl = "";
    /// <summary>
    /// Written by the worker after each action except a close, and returned by WaitForResult unless
    /// the call was cancelled.
    /// </summary>
    private string result;
    private string userAgent = "Accounting Connector - www.connector.example";
    private string url;
    private string user;
    private string password;
    /// <summary>
    /// Set by CancelRequest and cleared at the start of every Send method.
    /// </summary>
    private bool cancelled;
    /// <summary>
    /// 0 means idle. 1 processes a local request, 2 posts to the remote connector, 3 opens a
    /// session, 4 closes it, and 5 posts a direct HTTP request.
    /// </summary>
    private int pendingAction = 0;
    private int timeout;
    private int interactionType;
    private int connectionMode;
    private int delayAfterClose;
    private int authFlags = 0;
    private bool logEnabled = false;
    /// <summary>
    /// 2 stands for umpOptional and 1 for umpRequired.
    /// </summary>
    private int umpLevel = 2;
    /// <summary>
    /// 3 stands for pdpNotNeeded, 2 for pdpOptional and 1 for pdpRequired.
    /// </summary>
    private int pdpLevel = 2;
    private bool posAccount = false;
    private string posVersion = "11";
    private string posAppName = "";
    private bool posPractice = false;
    private bool authorized = false;
    private bool acceptAnyCertificate = false;
    private int delayAfterOpen = 0;
    /// <summary>
    /// Keeps the worker loop alive. Send methods clear it once they have a result, except when a
    /// persistent ticket is still open.
    /// </summary>
    private bool running = false;
    private IRequestSession requestSession = null;
    /// <summary>
    /// Empty means no session is open. A non-empty ticket makes later persistent calls reuse the
    /// session and the worker thread that is still running.
    /// </summary>
    private string sessionTicket = "";
    private string sessionError = "";
    /// <summary>
    /// 0 turns the persistent-session timeout off. The value is stored in milliseconds.
    /// </summary>
    private int timeoutMillis = 0;
    /// <summary>
    /// Deadline on Environment.TickCount. 0 means no deadline is armed.
    /// </summary>
    private int expiresAt = 0;
    private ConnectionBase2 connection;

    private byte[] trustedCertificate;
    /// <summary>
    /// Lock shared by the caller and the worker. The lock statements need it to be non-null.
    /// </summary>
    private object syncRoot;
    private System.Threading.Thread workerThread;

    public SyncSession() {
    }

    public void SetAuthFlags(int value) {
        authFlags = value;
    }

    public int GetAuthFlags() {
        int _r = authFlags;
        return _r;
    }
    public void SetLogEnabled(bool value) {
        logEnabled = value;
    }

    public bool IsLogEnabled() {
        bool _r = logEnabled;
        return _r;
    }
    public void SetUserAgent(string value) {
        userAgent = value;
    }

    public string GetUserAgent() {
        string _r = userAgent;
        return _r;
    }
    /// <summary>
    /// Matching ignores case. Null or unknown text leaves the level unchanged; for example,
    /// "UMPRequired" sets 1 and "other" keeps the current value.
    /// </summary>
    public void SetUmpLevel(string value) {
        value = (value == null) ? "" : value.ToLower();
        if (value.Equals("umpoptional")) {
            umpLevel = 2;
        } else if (value.Equals("umprequired")) {
            umpLevel = 1;
        }
    }

    /// <summary>
    /// The result uses fixed casing: input "UMPREQUIRED" reads back as "umpRequired". Any stored
    /// code other than 1 reads as "umpOptional".
    /// </summary>
    public string GetUmpLevel() {
        string _r;
        switch (umpLevel) {
            case 2:
                _r = "umpOptional";
                break;
            case 1:
                _r = "umpRequired";
                break;
            default:
                _r = "umpOptional";
                break;
        }
        return _r;
    }
    /// <summary>
    /// Matching ignores case. Null or unknown text leaves the level unchanged; for example,
    /// "PDPNotNeeded" sets 3.
    /// </summary>
    public void SetPdpLevel(string value) {
        value = (value == null) ? "" : value.ToLower();
        if (value.Equals("pdpnotneeded")) {
            pdpLevel = 3;
        } else if (value.Equals("pdpoptional")) {
            pdpLevel = 2;
        } else if (value.Equals("pdprequired")) {
            pdpLevel = 1;
        }
    }

    /// <summary>
    /// Any stored code outside 1 to 3 reads back as "pdpOptional".
    /// </summary>
    public string GetPdpLevel() {
        string _r;
        switch (pdpLevel) {
            case 3:
                _r = "pdpNotNeeded";
                break;
            case 2:
                _r = "pdpOptional";
                break;
            case 1:
                _r = "pdpRequired";
                break;
            default:
                _r = "pdpOptional";
                break;
        }
        return _r;
    }
    public void SetPosAccount(bool value) {
        posAccount = value;
    }

    public bool IsPosAccount() {
        bool _r = posAccount;
        return _r;
    }
    public void SetPosVersion(string value) {
        posVersion = value;
    }

    public string GetPosVersion() {
        string _r = posVersion;
        return _r;
    }
    public void SetPosAppName(string value) {
        posAppName = value;
    }

    public string GetPosAppName() {
        string _r = posAppName;
        return _r;
    }
    public void SetPosPractice(bool value) {
        posPractice = value;
    }

    public bool IsPosPractice() {
        bool _r = posPractice;
        return _r;
    }
    public int GetDelayAfterOpen() {
        int _r = delayAfterOpen;
        return _r;
    }

    public void SetDelayAfterOpen(int value) {
        delayAfterOpen = value;
    }
    public void SetRecordFile(string value) {
        recordFile = value;
    }

    public string GetRecordFile() {
        string _r = recordFile;
        return _r;
    }
    /// <summary>
    /// The lock object becomes syncRoot. The owner is kept only when it is a ConnectionBase2.
    /// </summary>
    public SyncSession(Object lockObject, Object owner) {
        syncRoot = lockObject;
        this.SetConnection(owner);
    }
    /// <summary>
    /// Integer division drops any remainder, so a stored 5500 ms reads as 5 seconds.
    /// </summary>
    public int GetTimeoutSeconds()
    {
        int res = timeoutMillis / 1000;
        return res;
    }
    public void SetTimeoutSeconds(int value)
    {
        // Seconds are multiplied by 1000. In an unchecked context, values above 2147483 wrap
        // around.
        timeoutMillis = value * 1000;
    }
    /// <summary>
    /// Returns the same string as GetSessionTicket.
    /// </summary>
    public string O()
    {
        return GetSessionTicket();
    }
    public string GetSessionTicket()
    {
        string res = sessionTicket;
        return res;
    }
    /// <summary>
    /// pendingAction is cleared before the thread starts so the new loop cannot run a leftover
    /// action. The apartment state must be set before Start, because it cannot be changed once the
    /// thread is running.
    /// </summary>
    private void StartWorker()
    {
        pendingAction = 0;
        running = true;
        workerThread = new System.Threading.Thread(new System.Threading.ThreadStart(RunWorkerLoop));
        workerThread.ApartmentState = System.Threading.ApartmentState.STA;
        workerThread.Start();
    }
    /// <summary>
    /// Takes syncRoot, then polls until the worker has reset pendingAction to 0, calling
    /// connection.Rz(100) on each round. Once the poll ends, a cancelled call returns a fixed error
    /// string instead of result.
    /// </summary>
    private string WaitForResult()
    {
        string _r;
        lock (syncRoot)
        {
            ThreadWaiter.c(syncRoot);
            while (pendingAction != 0)
            {
                connection.Rz(100);
            }
        }
        if (cancelled) {
            _r = "Error: " + System.Convert.ToString(12345);
        }
        else {
            _r = result;
        }

        return _r;

    }
    /// <summary>
    /// Null or any other type leaves connection null. That silences Notify, turns debug tracing off
    /// and skips the firewall and proxy setup in both post paths.
    /// </summary>
    private void SetConnection(Object value) {
        if (value is ConnectionBase2) {
            connection = (ConnectionBase2)value;
        }
        else {
            connection = null;
        }
    }

    /// <summary>
    /// Messages go out only when the connection is a QbConnection; otherwise they are dropped.
    /// </summary>
    private void Notify(string message) {
        if (connection != null) {
            if (connection is QbConnection) {
                ((QbConnection)connection).NotifyMessage(message);
            }
        }
    }

    private bool IsDebugEnabled() {
        if (connection != null) {
            if (connection is QbConnection) {
                return ((QbConnection)connection).IsDebugTrace();
            }
        }
        return false;
    }
    /// <summary>
    /// The worker starts first and the action code 5 is set afterwards, so the loop may idle for a
    /// round before running PostDirectRequest. Clearing running afterwards lets the worker loop
    /// exit.
    /// </summary>
    public string SendRequest(string request, string targetUrl) {
        this.cancelled = false;
        requestXml = request;
        postUrl = targetUrl;
        StartWorker();
        pendingAction = 5;
        string response = WaitForResult();
        running = false;
        return response;
    }
    /// <summary>
    /// Copies every remote-connector setting into fields, then selects action 2. The target goes to
    /// url, kept apart from the postUrl used by SendRequest.
    /// </summary>
    public string SendAccountSyncRequest(string request, int interaction, string targetUrl, string userName, string userPassword, int timeoutSeconds, string applicationId, string applicationName, string companyFileName, int mode, int closeDelay, string version, byte[] certificate, bool acceptAny) {
        this.cancelled = false;
        requestXml = request;
        interactionType = interaction;
        url = targetUrl;
        user = userName;
        password = userPassword;
        timeout = timeoutSeconds;
        appId = applicationId;
        appName = applicationName;
        companyFile = companyFileName;
        connectionMode = mode;
        delayAfterClose = closeDelay;
        qbxmlVersion = version;
        trustedCertificate = certificate;
        acceptAnyCertificate = acceptAny;
        StartWorker();
        pendingAction = 2;
        string response = WaitForResult();
        running = false;
        return response;
    }

    public string SendPersistentRequest(string request, int interaction, string applicationId, string applicationName, string companyFileName, int mode, bool isAuthorized, int closeDelay, string version) {
        this.cancelled = false;
        string response;
        // Must run before the fields below are overwritten, because NeedsReconnect compares the
        // new arguments against the stored ones.
        if (NeedsReconnect(interaction, applicationId, applicationName, companyFileName, mode, version)) {
            Notify("Need to close old persistent connection.");
            CloseSession();
        }
        requestXml = request;
        interactionType = interaction;
        appId = applicationId;
        appName = applicationName;
        companyFile = companyFileName;
        connectionMode = mode;
        delayAfterClose = closeDelay;
        qbxmlVersion = version;
        authorized = isAuthorized;
        // A new worker starts only without a ticket. With a ticket, the worker from the earlier
        // call is still looping, because running was left true.
        if (sessionTicket.Equals("")) {
            StartWorker();
        }
        // 101 maps to opening a session (3), 102 to closing it (4), and any other interaction to
        // processing a request (1).
        if (interaction == 101) {
            pendingAction = 3;
        } else if (interaction == 102) {
            pendingAction = 4;
        } else {
            pendingAction = 1;
        }
        response = WaitForResult();
        // The worker stops only when no ticket remains, for example after a close or a failed
        // open. An open session keeps its thread for the next call.
        if (sessionTicket.Equals("")) {
            running = false;
        }
        return response;
    }
    /// <summary>
    /// The flag makes WaitForResult return its error string. Thread.Interrupt raises
    /// ThreadInterruptedException in the worker if it is blocked in a wait, sleep or join.
    /// </summary>
    public void CancelRequest() {
        cancelled = true;
        workerThread.Interrupt();
    }
    /// <summary>
    /// Holds syncRoot for the whole loop. Each round runs the pending action, resets the code to 0
    /// and then calls ThreadWaiter with a 100 value. Unknown codes are cleared without running
    /// anything.
    /// </summary>
    public void RunWorkerLoop() {
        lock (syncRoot)
        {
            while (running) {
                if (pendingAction != 0) {
                    switch (pendingAction) {
                        case 1:
                            result =  ProcessQuickBooksRequest();
                            break;
                        case 2:
                            result =  PostToRemoteConnector();
                            break;
                        case 3:
                            result =  OpenSession();
                            break;
                        case 4:
                            // A close stores nothing, so result keeps the value left by the
                            // previous action.
                            CloseSession();
                            break;
                        case 5:
                            result =  PostDirectRequest();
                            break;
                    }
                    pendingAction = 0;
                }
                ThreadWaiter.c(syncRoot);
                ThreadWaiter.Q(syncRoot, 100);
            }
        }
    }
    /// <summary>
    /// For non-POS accounts the current adapter is ranked: 0 for none, 1 for legacy, 2 for
    /// authorized. A rank of 2 is required when the version is newer than "3.0" or empty, and 1
    /// otherwise. For example, version "2.1" keeps a legacy adapter, while "4.0" closes it and
    /// creates an authorized one. An authorized adapter is never swapped for a legacy one.
    /// </summary>
    private void EnsureRequestSession() {
        int current;
        int required;
        if (!posAccount) {
            current = 0;
            if (requestSession == null) {
                current = 0;
            } else if (requestSession is LegacyRequestAdapter) {
                current = 1;
            } else if (requestSession is AuthorizedRequestAdapter) {
                current = 2;
            }
            required = 1;
            if (QbConnection.IsFirstVersionNewer(qbxmlVersion, "3.0")) {
                required = 2;
            }
            if (qbxmlVersion.Length == 0) {
                required = 2;
            }
            if (current >= required) {
                return;
            }
            // CloseSession does nothing without a ticket, so an adapter with no session is simply
            // replaced.
            if (requestSession != null) {
                CloseSession();
            }
            if (required == 1) {
                requestSession = new LegacyRequestAdapter();
            } else if (required == 2) {
                requestSession = new AuthorizedRequestAdapter();
            }
        } else {
            // For POS accounts, any non-POS adapter is closed and dropped, then replaced with a
            // POS session.
            if (requestSession != null && !(requestSession is PosRequestSession)) {
                CloseSession();
                requestSession = null;
            }
            if (requestSession == null) {
                requestSession = new PosRequestSession();
            }
        }
    }
    /// <summary>
    /// Compares the current tick count with the deadline armed by ResetTimeout. The check is
    /// skipped when the timeout is off, no deadline is armed or no session is open.
    /// </summary>
    public void CheckSessionTimeout() {
        // If user has set a connection timeout.
        if (timeoutMillis != 0) {
            // not persistent connection mode, or no approved conection in persistent connection mode
            if (expiresAt == 0 || sessionTicket.Length == 0) {
                return;
            }
            // Connection timeout elapsed.
            if (System.Environment.TickCount > expiresAt) {                
                Notify("QuickBooks persistent connection timeout. Closing the connection/session.");
                CloseSession();
            }
        }
    }
    /// <summary>
    /// Returns false when there is no session to reuse or when the call is a close. Returns true
    /// when the application id, application name, company file or mode differ from the stored ones.
    /// It also returns true when the adapter rank, computed the same way as in
    /// EnsureRequestSession, is too low.
    /// </summary>
    private bool NeedsReconnect(int interaction, string applicationId, string applicationName, string companyFileName, int mode, string version) {
        int current;
        int required;
        if (sessionTicket.Length == 0) {
            return false;
        }
        if (interaction == 102) {
            return false;
        }
        if (!applicationId.Equals(appId)) {
            return true;
        }
        if (!applicationName.Equals(appName)) {
            return true;
        }
        if (!companyFileName.Equals(companyFile)) {
            return true;
        }
        if (mode != connectionMode) {
            return true;
        }

        if (!posAccount) {
            current = 0;
            if (requestSession == null) {
                current = 0;
            } else if (requestSession is LegacyRequestAdapter) {
                current = 1;
            } else if (requestSession is AuthorizedRequestAdapter) {
                current = 2;
            }
            required = 1;
            if (QbConnection.IsFirstVersionNewer(qbxmlVersion, "3.0")) {
                required = 2;
            }
            if (qbxmlVersion.Length == 0) {
                required = 2;
            }
            if (current < required) {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Arms the deadline from now; for example, a 30000 ms timeout at tick 1000000 gives 1030000. A
    /// zero or negative timeout disarms it.
    /// </summary>
    private void ResetTimeout() {
        if (timeoutMillis > 0) {
            expiresAt = System.Environment.TickCount + timeoutMillis;
        }
        else {
            expiresAt = 0;
        }
    }
    /// <summary>
    /// Pushes the stored settings onto the adapter, connects, then asks for a ticket on
    /// companyFile. An empty return means success; otherwise the return is "Error: " and the code,
    /// plus the message for POS accounts.
    /// </summary>
    public string OpenSession() {
        EnsureRequestSession();
        sessionError = "";
        requestSession.SetTimeout(authFlags);
        requestSession.SetReadOnly(logEnabled);
        requestSession.SetUnattendedMode(umpLevel);
        requestSession.SetPersonalDataPref(pdpLevel);
        requestSession.SetAuthorized(authorized);
        if (posAccount) {
            requestSession.SetVersion(posVersion);
            requestSession.SetPractice(posPractice);
            if (posAppName.Length > 0) {
                requestSession.SetComputerName(posAppName);
            }
        }
        string applicationId = appId;
        // POS accounts with no application id fall back to a fixed default id.
        if ((posAccount) && (applicationId.Length == 0)) {
            applicationId = "POSAppID";
        }
        requestSession.OpenConnection(applicationId, appName);
        if (requestSession.GetLastErrorCode() != 0) {
            sessionError = ((IsPosAccount())? ("Error: " + requestSession.GetLastErrorCode() + " " + requestSession.GetLastErrorMessage()) : ("Error: " + requestSession.GetLastErrorCode()));
            // Dropping the adapter makes the next EnsureRequestSession create a fresh one.
            requestSession = null;
            return sessionError;
        }
        Notify("Connection to QuickBooks opened.");
        sessionTicket = requestSession.GetTicket(companyFile, connectionMode);
        if (requestSession.GetLastErrorCode() != 0) {
            sessionError = ((IsPosAccount())? ("Error: " + requestSession.GetLastErrorCode() + " " + requestSession.GetLastErrorMessage()) : ("Error: " + requestSession.GetLastErrorCode()));
            // The connection opened a moment earlier is closed before the adapter is dropped.
            requestSession.CloseConnection();
            requestSession = null;
            return sessionError;
        }

        // Optional pause after the ticket is granted, in milliseconds.
        if (delayAfterOpen > 0) {
            System.Threading.Thread.Sleep(delayAfterOpen);
        }

        Notify("Session with company file opened.");

        return "";
    }
    /// <summary>
    /// Does nothing without a ticket. The ticket is released before the connection closes. The
    /// adapter object is kept for reuse, and its error state is reset last, after the optional
    /// delay.
    /// </summary>
    public void CloseSession() {
        if (sessionTicket.Equals("")) {
            return;
        }
        sessionError = "";
        requestSession.ReleaseTicket(sessionTicket);
        Notify("Session with company file closed.");
        requestSession.CloseConnection();
        Notify("Connection to QuickBooks closed.");
        sessionTicket = "";
        expiresAt = 0;
        if (delayAfterClose > 0) {
            System.Threading.Thread.Sleep(delayAfterClose);
        }
        requestSession.ResetError();
    }

    private string ProcessQuickBooksRequest() {
        string _r = "";
        // Without a ticket the call is treated as one-shot, and the session it opens is closed at
        // the end.
        bool closeAfter = sessionTicket.Equals("");
        // Company-file check: runs a status query with companyFile blanked, then restores both
        // fields. The query's answer is compared with the expected name after '/' is turned into
        // '\\'. For example, "C:/a.qbw" becomes "C:\a.qbw", and an answer equal to it gives "0". A
        // different answer gives "1". An error answer or an empty expected name also gives "0".
        if (interactionType == 106) {
            if (companyFile.Length > 0) {
                string expected = companyFile;
                companyFile = "";
                interactionType = 1;
                var current = ProcessQuickBooksRequest();
                interactionType = 106;
                companyFile = expected;
                if (current.IndexOf("Error:") == -1) {
                    expected = expected.Replace('/', '\\');
                    expected = expected.Replace('/', '\\');
                    if (!current.Equals(expected)) {
                        return "1";
                    }
                }
            }
            return "0";
        }
        // Status queries always run with an empty company file, so OpenSession asks for a ticket
        // on "".
        if (interactionType == 1) {
            companyFile = "";
        }
        EnsureRequestSession();
        // Opens a session on demand unless the interaction is 102. If opening fails, the open
        // error is returned as-is.
        if (sessionTicket.Equals("") && interactionType != 102) {
            if (!OpenSession().Equals("")) {
                return sessionError;
            }
        }
        Notify("Posting data to QuickBooks request processor.");
        switch (interactionType) {
            case 0:
                if (IsDebugEnabled()) {
                    Notify(requestXml);
                }
                _r = requestSession.ProcessRequest(sessionTicket, requestXml);
                ResetTimeout();
                // With a timeout configured, the one-shot session stays open until
                // CheckSessionTimeout closes it. This repeats in every branch that reaches the
                // adapter.
                if (closeAfter && timeoutMillis > 0) {
                    closeAfter = false;
                }
                break;
            case 1:
                _r = requestSession.QueryStatus(sessionTicket);
                ResetTimeout();
                if (closeAfter && timeoutMillis > 0) {
                    closeAfter = false;
                }
                break;
            case 103:
				// The result is built as "A.B" from GetResultCode and GetErrorCount. A -1 from
				// either one gives the fixed message instead.
				var majorVersion = requestSession.GetResultCode();
				var minorVersion = requestSession.GetErrorCount();
                if (majorVersion == -1 || minorVersion == -1) 
				{
					_r = "Unable to determine Request Processor DLL version.";
				} 
				else {
					_r = "" + majorVersion + "." + minorVersion;
				}
                ResetTimeout();
                if (closeAfter && timeoutMillis > 0) {
                    closeAfter = false;
                }
                break;
            case 104:
                _r = requestSession.GetMessages(sessionTicket);
                ResetTimeout();
                if (closeAfter && timeoutMillis > 0) {
                    closeAfter = false;
                }
                break;
            default:
                _r = "";
                break;
        }
        Notify("Response received from QuickBooks request processor.");
        // Any adapter error code replaces whatever text the branch produced.
        if (requestSession.GetLastErrorCode() != 0) {
            _r = "Error: " + requestSession.GetLastErrorCode();
        }
        if (closeAfter) {
            CloseSession();
        }
        if (IsDebugEnabled()) {
            Notify(_r);
        }
        return _r;
    }
    /// <summary>
    /// Builds and sends one HTTP request with the remote-connector settings. Any exception in the
    /// block becomes "Error: -4", with its message kept in lastError. A QbException from tL("*")
    /// alone is ignored.
    /// </summary>
    private string PostToRemoteConnector() {
        awJ request;
        string headers;
        byte[] response;
        try {
            request = new awJ(this, new Object());
            try {
                request.tL("*");
            }
            catch (QbException) {
            }

            request.hl(user);
            request.hg(password);
            // A timeout of 0 falls back to 30.
            request.Ro((timeout != 0 ? timeout : 30));
            if (userAgent != null && userAgent.Length > 0) {
                request.hc(userAgent);
            }
            // Headers are joined with CRLF. The checksum header ends the block without a trailing
            // CRLF, so the optional auth-flags header adds its CRLF in front.
            headers = "";
            headers = headers + "X-AcctSyncVersion: 1.0.2\r\n";
            headers = headers + "X-AcctSyncInteractionType: " + interactionType + "\r\n";
            if (!(appId == null || appId.Equals(""))) {
                headers = headers + "X-AcctSyncApplicationId: " + appId + "\r\n";
            }
            headers = headers + "X-AcctSyncApplicationName: " + appName + "\r\n";
            if (!(companyFile == null || companyFile.Equals(""))) {
                headers = headers + "X-AcctSyncCompanyFile: " + companyFile + "\r\n";
            }
            headers = headers + "X-AcctSyncConnectionMode: " + connectionMode + "\r\n";
            headers = headers + "X-QBXMLVersion: " + qbxmlVersion + "\r\n";
            headers = headers + "X-QBPOS: " + (IsPosAccount()? "True" : "False") + "\r\n";
            if (IsPosAccount()) {
                headers = headers + "X-QBPOSPractice: " + (IsPosPractice()? "True" : "False") + "\r\n";
                headers = headers + "X-QBPOSVersion: " + GetPosVersion() + "\r\n";
            }

            if (GetDelayAfterOpen() > 0) {
                headers = headers + "X-DelayAfterOpen: " + GetDelayAfterOpen() + "\r\n";
            }
            // The checksum is computed from the request body as it stands before it is sent.
            headers = headers + "X-AcctSyncMIC: " + Checksum.ComputeChecksum(requestXml);
            if (authFlags != 0) {
                headers = headers + "\r\nX-AcctSyncAuthFlags: " + authFlags;
            }
            request.hm(headers);
            if (!(recordFile == null || recordFile.Equals(""))) {
                request.V("RecordToFile=\"" + recordFile + "\"");
            }
            // Firewall, proxy and local-binding settings are copied only when the owner is a
            // QbConnection.
            if (!(connection == null) && connection is QbConnection) {
                request.Hd().n((((QbConnection)connection).FirewallHost));
                request.Hd().r((((QbConnection)connection).FirewallPassword));
                request.Hd().P((((QbConnection)connection).FirewallPort));
                request.Hd().b((((QbConnection)connection).FirewallType));
                request.Hd().c((((QbConnection)connection).FirewallUser));
                request.h().y((((QbConnection)connection).ProxyAuthorization));
                request.h().E((((QbConnection)connection).ProxyPassword));
                request.h().r((((QbConnection)connection).ProxyPort));
                request.h().d((((QbConnection)connection).ProxySsl));
                request.h().W((((QbConnection)connection).ProxyServer));
                request.h().g((((QbConnection)connection).ProxyUser));
                request.tY((((QbConnection)connection).LocalHost));
                request.tt((((QbConnection)connection).LocalPort));
            }
            request.hr(StringUtil.Nc(requestXml));
            request.UU(0L);
            Notify("Posting data to Remote Connector.");
            if (IsDebugEnabled()) {
                Notify(requestXml);
            }
            request.Nv(url);
            Notify("Response received from Remote Connector.");
            response = request.Ke();
            if (IsDebugEnabled()) {
                Notify(StringUtil.NJ(response));
            }

            // A response that ends in bytes 13 and 10 is decoded without those two bytes. POS
            // accounts use a separate decoding call in both branches.
            if (response.Length > 1 && ((response[response.Length - 1]) == 10) && ((response[response.Length - 2]) == 13)) {
                if (IsPosAccount()) {
                    return StringUtil.Jt(response, 0, response.Length - 2);
                }
                return StringUtil.h(response, 0, response.Length - 2);
            }
            if (IsPosAccount()) {
                return StringUtil.NT(response);
            }
            return StringUtil.NJ(response);
        }
        catch (System.Exception ex) {
            string message = QbException.GetMessage(ex);
            const string serverErrorPrefix = "517 Server Error: ";

            // The fixed server-error prefix is cut out of the message, and the text before and
            // after it is kept.
            int index = message.IndexOf(serverErrorPrefix);
            if (index != -1) {
                message = StringUtil.V(message, 0, index) + StringUtil.Nl(message, index + serverErrorPrefix.Length);
            }
            lastError = message;
            return "Error: -4";
        }
    }

    /// <summary>
    /// Sends requestXml to postUrl with a 30-second default timeout and returns the decoded body.
    /// Only QbException is caught; it gives "Error: -4" and stores the message plus the response
    /// text in lastError.
    /// </summary>
    private string PostDirectRequest() {
        HttpRequest request = null;
        string responseText;
        int requestTimeout;
        try {
            if (IsDebugEnabled()) {
                Notify("Posting Data.");
                Notify(requestXml);
            }
            request = new HttpRequest(this, new Object());
            request.hr(StringUtil.Nc(requestXml));
            request.UU(0L);
            // The double cast expects connection to be a QbConnection. The timeout comes from its
            // t field.
            requestTimeout = ((ConnectionBase2)((QbConnection)connection)).t;
            request.Ro((requestTimeout != 0 ? requestTimeout : 30));
            request.hi("");
            if (!(recordFile == null || recordFile.Equals(""))) {
                request.V("RecordToFile=\"" + recordFile + "\"");
            }
            if (!(connection == null) && connection is QbConnection) {
                request.Hd().n((((QbConnection)connection).FirewallHost));
                request.Hd().r((((QbConnection)connection).FirewallPassword));
                request.Hd().P((((QbConnection)connection).FirewallPort));
                request.Hd().b((((QbConnection)connection).FirewallType));
                request.Hd().c((((QbConnection)connection).FirewallUser));
                request.h().y((((QbConnection)connection).ProxyAuthorization));
                request.h().E((((QbConnection)connection).ProxyPassword));
                request.h().r((((QbConnection)connection).ProxyPort));
                request.h().d((((QbConnection)connection).ProxySsl));
                request.h().W((((QbConnection)connection).ProxyServer));
                request.h().g((((QbConnection)connection).ProxyUser));
            }
            request.Nv(postUrl);
            if (IsDebugEnabled()) {
                Notify("Received Response.");
                Notify(StringUtil.NJ(request.Ke()));
            }
            return StringUtil.NJ(request.Ke());
        }
        catch (QbException ex) {
            responseText = StringUtil.NJ(request.Ke());
            // Response text longer than 500 characters is shortened before it goes into lastError.
            if (responseText.Length > 500) {
                responseText = StringUtil.V(responseText, 0, 500);
            }
            lastError = ex.GetErrorMessage() + ": " + responseText;
            return "Error: -4";
        }
    }
    public void OnStatusUpdate(string status) {
    }
    /// <summary>
    /// Sets accept[0] to true when StringUtil.x(certificate, trustedCertificate) returns true, or
    /// when any certificate is accepted. It never sets accept[0] to false, so the caller's initial
    /// value stands otherwise.
    /// </summary>
    public void ValidateResponseChecksum(byte[] certificate, string subject, string issuer, string status, bool[] accept) {
        if (trustedCertificate != null)
        {
            if (StringUtil.x(certificate, trustedCertificate))
            {
                accept[0] = true;
            }
        }
        if (acceptAnyCertificate)
        {
            accept[0] = true;
        }
    }
}

/// <summary>
/// Holds credentials, a company file and an auth mode. Clone makes a memberwise copy, which covers
/// every field because they are strings, ints and bools.
/// </summary>
internal sealed class AuthInfo : ICloneable
{
    private string userName;
    private string password;
    private int authMode;
    private bool encrypted;
    private string companyFile = "";
    public AuthInfo() :
        this("", "", "", 0)
    {
    }
    /// <summary>
    /// SetAuthMode runs last, so an invalid mode throws after the other fields are set and no
    /// object is returned.
    /// </summary>
    public AuthInfo(string user, string pass, string file, int mode)
    {
        userName = user;
        password = pass;
        companyFile = file;
        encrypted = false;
        SetAuthMode(mode);
    }
    public AuthInfo(string user, string pass, string file) :
        this(user, pass, file, 0)
    {
    }
    public AuthInfo(string user, string pass) :
        this(user, pass, "", 0)
    {
    }
    public Object Clone()
    {
        Object copy = MemberwiseClone();
        return copy;
    }
    /// <summary>
    /// Equal only to a string matching the user name, compared by ordinal rules. Another AuthInfo
    /// is never equal, even with the same name.
    /// </summary>
    public override bool Equals(Object other)
    {
        bool result;
        if (other is string)
        {
            result = GetUserName().Equals(other);
        }
        else
        {
            result = false;
        }
        return result;
    }
    public void SetUserName(string value)
    {
        userName = value;
    }
    public void SetPassword(string value)
    {
        password = value;
    }
    public void SetCompanyFile(string value)
    {
        companyFile = value;
    }
    /// <summary>
    /// Accepts only 0 or 1. Any other value throws QbErrorException with code 890 and keeps the
    /// previous mode.
    /// </summary>
    public void SetAuthMode(int value)
    {
        if (!((value == 0) || (value == 1)))
        {
            throw new QbErrorException(890, "Invalid AuthMode value.");
        }
        authMode = value;
    }
    public void SetEncrypted(bool value)
    {
        encrypted = value;
    }
    public string GetUserName()
    {
        string value = userName;
        return value;
    }

    public string GetPassword()
    {
        string value = password;
        return value;
    }
    public string GetCompanyFile()
    {
        string value = companyFile;
        return value;
    }

    public int GetAuthMode()
    {
        int value = authMode;
        return value;
    }
    public bool IsEncrypted()
    {
        bool value = encrypted;
        return value;
    }
}

/// <summary>
/// Mutable bag of per-request fields read and written directly. The indexes and maxItems start at
/// -1, and the version text starts at "11".
/// </summary>
internal sealed class RequestContext {
    public string companyId;
    public string companyName;
    public string operatorName;
    public string operatorId;
    public string branch;
    public string region;
    public string department;
    public string category;
    public string memo;
    public string subject;
    public string reference;
    public string requestName;
    public string errorText = "";
    public int retryCount = 0;
    public int offset = 0;
    public int startIndex = -1;
    public int endIndex = -1;
    public int maxItems = -1;
    public bool isComplete = false;
    public bool isFinal = false;

    public string qbxmlVersion = "11";
    public int pageNumber = 0;
    public System.DateTime createdAt = new System.DateTime();
    public bool isDirty = false;

    // Default constructor of the object
    public RequestContext() {
        requestName = "";
        retryCount = 0;
        startIndex = -1;
        endIndex = -1;
        errorText = "";
        offset = 0;
        // The chained assignment sets every text field, requestName included, to "". maxItems is
        // not assigned here, so it keeps its initializer value of -1.
        companyId = companyName = operatorName = operatorId = branch = region = department = category = memo = subject = reference = requestName = "";
        isComplete = false;
        isFinal = false;
        qbxmlVersion = "11";
        pageNumber = 0;
        isDirty = false;
    }
    // Alternate constructor of the object
    public RequestContext(string name, int retries) {
        // Unlike the default constructor, this keeps the given name. pageNumber and createdAt keep
        // their initializer values.
        requestName = name;
        retryCount = retries;
        startIndex = -1;
        endIndex = -1;
        maxItems = -1;
        errorText = "";
        offset = 0;
        companyId = companyName = operatorName = operatorId = branch = region = department = category = memo = subject = reference = "";
        isComplete = false;
        isFinal = false;
        qbxmlVersion = "11";
        isDirty = false;
    }


    /// <summary>
    /// True only for a string equal to requestName under ordinal comparison. A null argument or any
    /// non-string returns false.
    /// </summary>
    public override bool Equals(Object other)
	{
		if (other == null) {
			return false;
		} 
		if (other is string) {
			if (requestName.Equals(other)) {
				return true;
			}
		}
		return false;
	}

    public override int GetHashCode() {
        int _r = base.GetHashCode();
        return _r;
    }
}

}

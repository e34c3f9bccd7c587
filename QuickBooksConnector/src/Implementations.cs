/*
 * Provides three interchangeable IRequestSession implementations, each wrapping a different COM
 * request-processor object behind the same set of calls. A caller opens a connection first, which
 * creates the COM object and stores it in the processor field that every other call uses. The
 * caller then gets a ticket for a company file, sends requests against that ticket, releases the
 * ticket and closes the connection. COM failures are caught and recorded in a per-instance
 * errorCode rather than thrown, and the affected call returns an empty string or -1, so callers
 * must check GetLastErrorCode after each step. The code keeps its value until ResetError or a
 * later failure overwrites it. Settings that a session does not use are accepted and discarded,
 * and their getters report fixed values.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using DialogResult = System.Windows.Forms.DialogResult;


namespace QuickBooksConnector
{
	/// <summary>
	/// Session backed by RequestProcessorCom that builds its own connection string from the
	/// computer name, company file, version and practice flag; unlike the other two classes it also
	/// keeps the COM error text.
	/// </summary>
	sealed class PosRequestSession : IRequestSession
	{
		/// <summary>
		/// 0 means no error, -1 an unexpected exception, -2 a failed interface cast, and any other
		/// value the HRESULT from a COMException.
		/// </summary>
		private int errorCode;
		/// <summary>
		/// Message of the last COMException, or fixed text for an unknown failure while opening;
		/// ResetError does not clear it.
		/// </summary>
		private string errorMessage;
		/// <summary>
		/// When true, GetTicket appends Practice=Yes to the connection string.
		/// </summary>
		private bool practice;
		/// <summary>
		/// Set only by a successful cast in OpenConnection, and every other call dereferences it,
		/// so OpenConnection must run first.
		/// </summary>
		private IRequestProcessor processor;
		/// <summary>
		/// Empty by default, which makes GetTicket throw until SetVersion supplies a non-empty
		/// value.
		/// </summary>
		private string version = "";
		private string computerName = "";

		public PosRequestSession() : base()
		{
			this.errorCode = 0;
			// Defaults to the local machine name; SetComputerName can replace it, and a null or
			// empty value makes GetTicket throw.
			this.computerName = System.Environment.MachineName;
		}
		public void ResetError()
		{
			// Clears only the code; errorMessage keeps the last text.
			this.errorCode = 0;
		}
		/// <summary>
		/// Opens in three stages: it creates the COM object, casts it to IRequestProcessor, then
		/// calls f with the application id and name. It returns at the first failure with the error
		/// recorded instead of thrown.
		/// </summary>
		public void OpenConnection(string appId, string appName)
		{
			RequestProcessorCom instance;
			COMException comError;
			System.Exception error;
			try
			{
				instance = new RequestProcessorCom();
			}
			catch(COMException ex)
			{
				comError = ex;
				// COMException.ErrorCode carries the HRESULT of the failed creation.
				this.errorCode = comError.ErrorCode;
				this.errorMessage = comError.Message;
				return;
			}
			catch(System.Exception ex)
			{
				error = ex;
				// Non-COM creation failures record -1 and leave errorMessage as it was.
				this.errorCode = -1;
				return;
			}
			System.InvalidCastException castError;
			try
			{
				// A failed cast leaves processor unassigned and records -2 without a message.
				this.processor = (IRequestProcessor) instance;
			}
			catch(System.InvalidCastException ex)
			{
				castError = ex;
				this.errorCode = -2;
				return;
			}
			try
			{
				// A cast failure thrown by this call is also reported as -2, while any other
				// non-COM exception gets -1 with fixed text.
				this.processor.f(appId, appName);
			}
			catch(System.InvalidCastException ex)
			{
				castError = ex;
				this.errorCode = -2;
			}
			catch(COMException ex)
			{
				comError = ex;
				this.errorCode = comError.ErrorCode;
				this.errorMessage = comError.Message;
			}
			catch(System.Exception ex)
			{
				error = ex;
				this.errorCode = -1;
				this.errorMessage = "Unknown Error.";
			}
		}

		/// <summary>
		/// Builds a semicolon-separated connection string and passes it to processor.t; the mode
		/// argument plays no part here. Example: computer POS1, file Store, version 12 and practice
		/// on give Computer Name=POS1;Company Data=Store;Version=12;Practice=Yes.
		/// </summary>
		public string GetTicket(string companyFile, int mode)
		{
			
			string connectionString;
			string ticket;
			try
			{
				
				// QbException 701 is not caught by the COMException handler below, so a missing
				// computer name or version reaches the caller as an exception rather than as an
				// error code.
				if (!((this.computerName != null) && this.computerName.Length != 0))
				{
					throw new QbException(701, "Can't get computer name, please set the value manually.");
				}
				if (!((this.version != null) && this.version.Length != 0))
				{
					throw new QbException(701, "Please set QuickBooks POS version number.");
				}
				connectionString = "";
				if (this.practice)
				{
					connectionString = string.Format("Computer Name={0};Company Data={1};Version={2};Practice=Yes", this.computerName, companyFile, this.version);
				}
				else
				{
					connectionString = string.Format("Computer Name={0};Company Data={1};Version={2}", this.computerName, companyFile, this.version);
				}
				// On a COM failure the ticket comes back empty and both the HRESULT and the
				// message are stored.
				ticket = this.processor.t(connectionString);
			}
			catch(COMException ex)
			{
				COMException comError = ex;
				this.errorCode = comError.ErrorCode;
				this.errorMessage = comError.Message;
				ticket = "";
			}
			return ticket;
		}
		/// <summary>
		/// Returns the processor's response, or an empty string on a COM failure; check
		/// GetLastErrorCode to tell the two apart.
		/// </summary>
		public string ProcessRequest(string ticket, string request)
		{
			try
			{
				return (this.processor.v(ticket, request));
			}
			catch(COMException ex)
			{
				COMException comError = ex;
				this.errorCode = comError.ErrorCode;
				this.errorMessage = comError.Message;
				return "";
			}
		}
		/// <summary>
		/// Records a COM failure without throwing, so callers see it only through GetLastErrorCode.
		/// </summary>
		public void ReleaseTicket(string ticket)
		{
			try
			{
				this.processor.J(ticket);
			}
			catch(COMException ex)
			{
				COMException comError = ex;
				this.errorCode = comError.ErrorCode;
				this.errorMessage = comError.Message;
			}
		}
		/// <summary>
		/// Uses the same processor as OpenConnection; a COM failure is stored, not thrown.
		/// </summary>
		public void CloseConnection()
		{
			try
			{
				this.processor.t();
			}
			catch(COMException ex)
			{
				COMException comError = ex;
				this.errorCode = comError.ErrorCode;
				this.errorMessage = comError.Message;
			}
		}
		/// <summary>
		/// An empty string here can mean a COM failure, recorded in errorCode and errorMessage.
		/// </summary>
		public string QueryStatus(string ticket)
		{
			try
			{
				return (this.processor.p(ticket));
			}
			catch(COMException ex)
			{
				COMException comError = ex;
				this.errorCode = comError.ErrorCode;
				this.errorMessage = comError.Message;
				return "";
			}
		}
		/// <summary>
		/// Returns -1 on a COM failure, with the HRESULT then held in errorCode.
		/// </summary>
		public short GetResultCode()
		{
			try
			{
				return (this.processor.J());
			}
			catch(COMException ex)
			{
				COMException comError = ex;
				this.errorCode = comError.ErrorCode;
				this.errorMessage = comError.Message;
				return -1;
			}
		}
		/// <summary>
		/// Returns -1 on a COM failure, with the HRESULT then held in errorCode.
		/// </summary>
		public short GetErrorCount()
		{
			try
			{
				return (this.processor.p());
			}
			catch(COMException ex)
			{
				COMException comError = ex;
				this.errorCode = comError.ErrorCode;
				this.errorMessage = comError.Message;
				return -1;
			}
		}
		/// <summary>
		/// Joins the lines from processor.s with a newline after each one, including the last, so
		/// lines a and b give a, newline, b, newline. A null array gives an empty string, as does a
		/// COM failure.
		/// </summary>
		public string GetMessages(string ticket)
		{
			string messages = "";
			string[] lines;
			int index;
			string result;
			try
			{
				 lines = this.processor.s(ticket);
			}
			catch(COMException ex)
			{
				COMException comError = ex;
				this.errorCode = comError.ErrorCode;
				this.errorMessage = comError.Message;
				result= "";
				return result;
			}
			if (lines != null)
			{
				for (index = 0; index < lines.Length; index++)
				{
					messages += lines[index] + '\n';
				}
			}
			result = messages;
			return result;
		}

		/// <summary>
		/// This session does not use the timeout, read-only, unattended, personal-data or
		/// authorization settings: the setters discard their argument, and the getters return 0,
		/// false, 2, 2 and false.
		/// </summary>
		public void SetTimeout(int timeout)
		{
		}
		public int GetTimeout()
		{
			int timeout = 0;
			return timeout;
		}
		public bool GetReadOnly()
		{
			bool readOnly = false;
			return readOnly;
		}
		public void SetReadOnly(bool readOnly)
		{
		}
		public int GetUnattendedMode()
		{
			int mode = 2;
			return mode;
		}
		public void SetUnattendedMode(int mode)
		{
		}
		public int GetPersonalDataPref()
		{
			int preference = 2;
			return preference;
		}
		public void SetPersonalDataPref(int preference)
		{
		}
		public bool GetAuthorized()
		{
			bool authorized = false;
			return authorized;
		}
		public void SetAuthorized(bool authorized)
		{
		}
		/// <summary>
		/// Replaces the machine name used in the connection string.
		/// </summary>
		public void SetComputerName(string name)
		{
			this.computerName = name;
		}
		public string GetComputerName()
		{
			string name = this.computerName;
			return name;
		}
		/// <summary>
		/// Must be given a non-empty value before GetTicket is called.
		/// </summary>
		public void SetVersion(string value)
		{
			this.version = value;
		}
		public string GetVersion()
		{
			string value = this.version;
			return value;
		}
		public bool GetPractice()
		{
			bool value = this.practice;
			return value;
		}
		/// <summary>
		/// Read by GetTicket to decide whether Practice=Yes is appended.
		/// </summary>
		public void SetPractice(bool value)
		{
			this.practice = value;
		}
		public string GetLastErrorMessage()
		{
			string message = this.errorMessage;
			return message;
		}
		public int GetLastErrorCode()
		{
			int code = this.errorCode;
			return code;
		}

	}
	/// <summary>
	/// Session backed by LegacyRequestProcessorCom. It records only error codes, discards every
	/// optional setting and maps the integer mode of GetTicket onto SessionMode.
	/// </summary>
	sealed class LegacyRequestAdapter : IRequestSession
	{
		private int errorCode;
		/// <summary>
		/// Assigned in OpenConnection; if creation or the cast fails it keeps its previous value.
		/// </summary>
		private ILegacyRequestProcessor processor;

		public LegacyRequestAdapter() : base()
		{
			this.errorCode = 0;
		}

		public void ResetError()
		{
			this.errorCode = 0;
		}
		/// <summary>
		/// Creation, cast and q run in one try block, so the first failure stops the rest: a
		/// COMException stores its HRESULT, a cast failure stores -2 and anything else stores -1.
		/// </summary>
		public void OpenConnection(string appId, string appName)
		{
			try
			{
				this.processor = (ILegacyRequestProcessor) (new LegacyRequestProcessorCom());
				this.processor.q(appId, appName);
			}
			catch(COMException ex)
			{
				COMException comError = ex;
				this.errorCode = comError.ErrorCode;
			}
			catch(System.InvalidCastException)
			{
				this.errorCode = -2;
			}
			catch(System.Exception)
			{
				this.errorCode = -1;
			}
		}

		/// <summary>
		/// Mode 1 asks for SingleUser, 2 for MultiUser, and any other value, such as 0 or 3, for
		/// DoNotCare; a COM failure yields an empty ticket.
		/// </summary>
		public string GetTicket(string companyFile, int mode)
		{
			
			string ticket;
			try
			{
				
				switch (mode)
				{
					case 1:
						ticket = (this.processor.N(companyFile, SessionMode.SingleUser));
						break;
					case 2:
						ticket = (this.processor.N(companyFile, SessionMode.MultiUser));
						break;
					default:
						ticket = (this.processor.N(companyFile, SessionMode.DoNotCare));
						break;
				}
			}
			catch(COMException ex)
			{
				COMException comError = ex;
				this.errorCode = comError.ErrorCode;
				ticket= "";
			}
			return ticket;
		}
		/// <summary>
		/// Returns an empty string on a COM failure, with only the HRESULT recorded.
		/// </summary>
		public string ProcessRequest(string ticket, string request)
		{
			
			try
			{
				return (this.processor.g(ticket, request));
			}
			catch(COMException ex)
			{
				COMException comError = ex;
				this.errorCode = comError.ErrorCode;
				return "";
			}
		}
		public void ReleaseTicket(string ticket)
		{
			try
			{
				this.processor.I(ticket);
			}
			catch(COMException ex)
			{
				COMException comError = ex;
				this.errorCode = comError.ErrorCode;
			}
		}
		public void CloseConnection()
		{
			try
			{
				this.processor.k();
			}
			catch(COMException ex)
			{
				COMException comError = ex;
				this.errorCode = comError.ErrorCode;
			}
		}
		public string QueryStatus(string ticket)
		{
			try
			{
				return (this.processor.H(ticket));
			}
			catch(COMException ex)
			{
				COMException comError = ex;
				this.errorCode = comError.ErrorCode;
				return "";
			}
		}
		/// <summary>
		/// Returns -1 on a COM failure, with the HRESULT then held in errorCode.
		/// </summary>
		public short GetResultCode()
		{
			try
			{
				return (this.processor.E());
			}
			catch(COMException ex)
			{
				COMException comError = ex;
				this.errorCode = comError.ErrorCode;
				return -1;
			}
		}
		/// <summary>
		/// Returns -1 on a COM failure, with the HRESULT then held in errorCode.
		/// </summary>
		public short GetErrorCount()
		{
			try
			{
				return (this.processor.c());
			}
			catch(COMException ex)
			{
				COMException comError = ex;
				this.errorCode = comError.ErrorCode;
				return -1;
			}
		}
		/// <summary>
		/// Uses the same newline joining as the other sessions, reading lines from processor.M.
		/// </summary>
		public string GetMessages(string ticket)
		{
			string messages = "";
			string[] lines;
			int index;
			string result;
			try
			{
				 lines = this.processor.M(ticket);
			}
			catch(COMException ex)
			{
				COMException comError = ex;
				this.errorCode = comError.ErrorCode;
				result= "";
				return result;
			}
			if (lines != null)
			{
				for (index = 0; index < lines.Length; index++)
				{
					messages += lines[index] + '\n';
				}
			}
			result = messages;
			return result;
		}

		/// <summary>
		/// None of the optional settings apply to this session: the setters discard their argument,
		/// and the getters return fixed values.
		/// </summary>
		public void SetTimeout(int timeout)
		{
		}
		public int GetTimeout()
		{
			int timeout = 0;
			return timeout;
		}
		public bool GetReadOnly()
		{
			bool readOnly = false;
			return readOnly;
		}
		public void SetReadOnly(bool readOnly)
		{
		}
		public int GetUnattendedMode()
		{
			int mode = 2;
			return mode;
		}
		public void SetUnattendedMode(int mode)
		{
		}
		public int GetPersonalDataPref()
		{
			int preference = 2;
			return preference;
		}
		public void SetPersonalDataPref(int preference)
		{
		}
		public void SetComputerName(string name)
		{
		}
		public string GetComputerName()
		{
			string name = "";
			return name;
		}
		public void SetVersion(string value)
		{
		}
		public string GetVersion()
		{
			string value = "";
			return value;
		}
		public bool GetPractice()
		{
			bool value = false;
			return value;
		}
		public void SetPractice(bool value)
		{
		}
		public bool GetAuthorized()
		{
			bool authorized = false;
			return authorized;
		}
		public void SetAuthorized(bool authorized)
		{
		}
		/// <summary>
		/// Errors here carry no text, so this returns the same fixed message every time;
		/// GetLastErrorCode holds the detail.
		/// </summary>
		public string GetLastErrorMessage()
		{
			string message = "Error messages not supported by RequestProcessor object.";
			return message;
		}
		public int GetLastErrorCode()
		{
			int code = this.errorCode;
			return code;
		}
	}
	/// <summary>
	/// Session backed by RequestProcessor2Com. When the object also implements
	/// IAuthorizedRequestProcessor, it sends the stored timeout, read-only, unattended-mode and
	/// personal-data settings before opening, and it can open with an authorized flag.
	/// </summary>
	sealed class AuthorizedRequestAdapter : IRequestSession
	{
		private int errorCode;
		private IRequestProcessor2 processor;
		/// <summary>
		/// Stored by SetTimeout and read by GetTimeout; when it is 0, OpenConnection does not send
		/// it.
		/// </summary>
		private int authFlags = 0;
		private bool readOnly = false;
		/// <summary>
		/// Integer code translated in OpenConnection: 1 becomes Required, and 2 or any other value
		/// becomes Optional.
		/// </summary>
		private int unattendedMode = 2;
		/// <summary>
		/// Integer code translated in OpenConnection: 3 becomes Required, 2 Optional, 1 NotNeeded,
		/// and any other value Optional.
		/// </summary>
		private int personalDataPref = 2;
		/// <summary>
		/// When true and the object supports IAuthorizedRequestProcessor, OpenConnection opens
		/// through s with LocalLaunchUI instead of through L.
		/// </summary>
		private bool authorized = false;

		public AuthorizedRequestAdapter() : base()
		{
			this.errorCode = 0;
		}

		public void ResetError()
		{
			this.errorCode = 0;
		}
		/// <summary>
		/// The setters must be called before this method, because it reads the settings only here,
		/// in the order timeout, read-only, unattended mode and personal data, and then opens the
		/// connection.
		/// </summary>
		public void OpenConnection(string appId, string appName)
		{
			RequestProcessor2Com instance;
			COMException comError;
			System.Exception error;
			try
			{
				instance = new RequestProcessor2Com();
			}
			catch(COMException ex)
			{
				comError = ex;
				this.errorCode = comError.ErrorCode;
				return;
			}
			catch(System.Exception ex)
			{
				error = ex;
				this.errorCode = -1;
				return;
			}
			System.InvalidCastException castError;
			try
			{
				this.processor = (IRequestProcessor2) instance;
			}
			catch(System.InvalidCastException ex)
			{
				castError = ex;
				this.errorCode = -2;
				return;
			}
			IAuthorizedRequestProcessor authorizedProcessor;
			IRequestProcessorOptions options;
			IRequestProcessorPreferences preferences;
			// Settings are applied only if the object implements IAuthorizedRequestProcessor and
			// the object returned by m implements IRequestProcessorPreferences; otherwise they are
			// skipped without any error.
			if ((this.processor is IAuthorizedRequestProcessor))
			{
				authorizedProcessor = (IAuthorizedRequestProcessor) this.processor;
				options = authorizedProcessor.m();
				preferences = null;
				if ((options is IRequestProcessorPreferences))
				{
					preferences = (IRequestProcessorPreferences) options;
				}
				if (preferences != null)
				{
					try
					{
						// An exception while applying any setting is rethrown as QbException 701
						// instead of being stored, so it reaches the caller and the connection is
						// never opened.
						if (this.GetTimeout() != 0)
						{
							preferences.D(this.GetTimeout());
						}
					}
					catch(COMException)
					{
						throw new QbException(701, "The current Request Processor does not support AuthFlags.");
					}
					catch(System.Exception ex)
					{
						error = ex;
						throw new QbException(701, "The current Request Processor does not support AuthFlags.");
					}
					try
					{
						preferences.h(this.GetReadOnly());
					}
					catch(COMException)
					{
						throw new QbException(701, "The current Request Processor does not support PutIsReadOnly.");
					}
					catch(System.Exception ex)
					{
						error = ex;
						throw new QbException(701, "The current Request Processor does not support PutIsReadOnly.");
					}
					try
					{
						// Example: unattendedMode 1 sends Required, while the default 2, or an
						// out-of-range 5, sends Optional.
						switch (this.GetUnattendedMode())
						{
							case 2:
								preferences.M(UnattendedModePref.Optional);
								break;
							case 1:
								preferences.M(UnattendedModePref.Required);
								break;
							default:
								preferences.M(UnattendedModePref.Optional);
								break;
						}
					}
					catch(COMException)
					{
						throw new QbException(701, "The current Request Processor does not support PutUnattendedModePref.");
					}
					catch(System.Exception ex)
					{
						error = ex;
						throw new QbException(701, "The current Request Processor does not support PutUnattendedModePref.");
					}
					try
					{
						// Example: personalDataPref 3 sends Required, 1 sends NotNeeded, and 2 or
						// any other value sends Optional.
						switch (this.GetPersonalDataPref())
						{
							case 3:
								preferences.V(PersonalDataPref.Required);
								break;
							case 2:
								preferences.V(PersonalDataPref.Optional);
								break;
							case 1:
								preferences.V(PersonalDataPref.NotNeeded);
								break;
							default:
								preferences.V(PersonalDataPref.Optional);
								break;
						}
					}
					catch(COMException)
					{
						throw new QbException(701, "The current Request Processor does not support PutPersonalDataPref.");
					}
					catch(System.Exception ex)
					{
						error = ex;
						throw new QbException(701, "The current Request Processor does not support PutPersonalDataPref.");
					}
				}
			}
			try
			{
				// Falls back to the plain L call when authorized is false or the object lacks the
				// authorized interface; failures here go to errorCode as in the other sessions.
				if ((this.processor is IAuthorizedRequestProcessor) && (this.authorized))
				{
					authorizedProcessor = (IAuthorizedRequestProcessor) this.processor;
					authorizedProcessor.s(appId, appName, ConnectionFlags.LocalLaunchUI);
				}
				else
				{
					this.processor.L(appId, appName);
				}
			}
			catch(System.InvalidCastException ex)
			{
				castError = ex;
				this.errorCode = -2;
			}
			catch(COMException ex)
			{
				comError = ex;
				this.errorCode = comError.ErrorCode;
			}
			catch(System.Exception ex)
			{
				error = ex;
				this.errorCode = -1;
			}
		}

		/// <summary>
		/// Mode 1 asks for SingleUser, 2 for MultiUser and any other value for DoNotCare, through
		/// processor.C; a COM failure yields an empty ticket.
		/// </summary>
		public string GetTicket(string companyFile, int mode)
		{
		
			string ticket;
			try
			{
			
				switch (mode)
				{
					case 1:
						ticket = (this.processor.C(companyFile, SessionMode.SingleUser));
						break;
					case 2:
						ticket = (this.processor.C(companyFile, SessionMode.MultiUser));
						break;
					default:
						ticket = (this.processor.C(companyFile, SessionMode.DoNotCare));
						break;
				}
			}
			catch(COMException ex)
			{
				COMException comError = ex;
				this.errorCode = comError.ErrorCode;
				ticket = "";
			}
			return ticket;
		}
		public string ProcessRequest(string ticket, string request)
		{
			
			try
			{
				return (this.processor.s(ticket, request));
			}
			catch(COMException ex)
			{
				COMException comError = ex;
				this.errorCode = comError.ErrorCode;
				return "";
			}
		}
		public void ReleaseTicket(string ticket)
		{
			try
			{
				this.processor.I(ticket);
			}
			catch(COMException ex)
			{
				COMException comError = ex;
				this.errorCode = comError.ErrorCode;
			}
		}
		public void CloseConnection()
		{
			try
			{
				this.processor.t();
			}
			catch(COMException ex)
			{
				COMException comError = ex;
				this.errorCode = comError.ErrorCode;
			}
		}
		public string QueryStatus(string ticket)
		{
			try
			{
				return (this.processor.H(ticket));
			}
			catch(COMException ex)
			{
				COMException comError = ex;
				this.errorCode = comError.ErrorCode;
				return "";
			}
		}
		/// <summary>
		/// Returns -1 on a COM failure, with the HRESULT then held in errorCode.
		/// </summary>
		public short GetResultCode()
		{
			try
			{
				return (this.processor.s());
			}
			catch(COMException ex)
			{
				COMException comError = ex;
				this.errorCode = comError.ErrorCode;
				return -1;
			}
		}
		/// <summary>
		/// Returns -1 on a COM failure, with the HRESULT then held in errorCode.
		/// </summary>
		public short GetErrorCount()
		{
			try
			{
				return (this.processor.r());
			}
			catch(COMException ex)
			{
				COMException comError = ex;
				this.errorCode = comError.ErrorCode;
				return -1;
			}
		}
		/// <summary>
		/// Uses the same newline joining as the other sessions; a null array or a COM failure gives
		/// an empty string.
		/// </summary>
		public string GetMessages(string ticket)
		{
			string messages = "";
			string[] lines;
			int index;
			string result;
			try
			{
				 lines = this.processor.M(ticket);
			}
			catch(COMException ex)
			{
				COMException comError = ex;
				this.errorCode = comError.ErrorCode;
				result="";
				return result;
			}
			if (lines != null)
			{
				for (index = 0; index < lines.Length; index++)
				{
					messages += lines[index] + '\n';
				}
			}
			result = messages;
			return result;
		}

		/// <summary>
		/// Kept in authFlags and sent by OpenConnection only when nonzero, so calling this after
		/// OpenConnection has no effect on the open session.
		/// </summary>
		public void SetTimeout(int value)
		{
			this.authFlags = value;
		}
		public int GetTimeout()
		{
			int value = this.authFlags;
			return value;
		}
		public bool GetReadOnly()
		{
			bool value = this.readOnly;
			return value;
		}
		public void SetReadOnly(bool value)
		{
			this.readOnly = value;
		}
		public int GetUnattendedMode()
		{
			int value = this.unattendedMode;
			return value;
		}
		public void SetUnattendedMode(int value)
		{
			this.unattendedMode = value;
		}
		public int GetPersonalDataPref()
		{
			int value = this.personalDataPref;
			return value;
		}
		public void SetPersonalDataPref(int value)
		{
			this.personalDataPref = value;
		}
		/// <summary>
		/// Computer name, version and practice are not used here: the setters discard their
		/// argument, and the getters return an empty string or false.
		/// </summary>
		public void SetComputerName(string value)
		{
		}
		public string GetComputerName()
		{
			string value = "";
			return value;
		}
		public void SetVersion(string value)
		{
		}
		public string GetVersion()
		{
			string value = "";
			return value;
		}
		public bool GetPractice()
		{
			bool value = false;
			return value;
		}
		public void SetPractice(bool value)
		{
		}
		public bool GetAuthorized()
		{
			bool value = this.authorized;
			return value;
		}
		public void SetAuthorized(bool value)
		{
			this.authorized = value;
		}
		/// <summary>
		/// Errors here carry no text, so this returns the same fixed message every time.
		/// </summary>
		public string GetLastErrorMessage()
		{
			string value = "Error messages not supported by RequestProcessor object.";
			return value;
		}
		public int GetLastErrorCode()
		{
			int value = this.errorCode;
			return value;
		}
	}
}

/*
 * Exposes a server engine as a Windows Forms component that clients connect to, with licensing,
 * configuration properties and events. The constructor creates a SyncServer and gives it this
 * component and a shared lock object. The engine then calls back into the public Fire* methods,
 * and each one builds an event-args object and runs the matching subscribed handler. A handler
 * runs directly, or on the InvokeThrough control's thread while the caller waits. Properties and
 * methods mostly forward to the engine and rethrow its QbException as a wrapper exception. Several
 * entry points run a one-time license-key check first, unless the constructor already marked it
 * done.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using QuickBooksConnector;

namespace System.Data.CData.QuickBooks
{
	/// <summary>
	/// The QBConnector class.
	/// </summary>
	[LicenseProvider(typeof(QbconnectorExtraValues))]
	[DefaultEvent("OnStatus")]
	[ToolboxItem(false)]
	public class Qbconnector : Component, IEventSource, IConnectionControl
	{
		#region Objects

		/// <summary>
		/// The engine behind every property, method and Fire* call. It is created once in the
		/// constructor with this component and syncObj, and it is disposed but not cleared in
		/// MyDispose.
		/// </summary>
		private SyncServer		    obj;

		/// <summary>
		/// Run-time license key, either passed to the constructor or set through RuntimeLicense. It
		/// may still be null when the lazy license check passes it to LicenseKeyLoader.u.
		/// </summary>
		string rtk;
		/// <summary>
		/// License returned by LicenseManager.Validate on the design-time path. MyDispose disposes
		/// it and sets it back to null.
		/// </summary>
		private License	    lob;
		/// <summary>
		/// Shared key for LicenseManager.LockContext and UnlockContext. Both calls must receive
		/// this same object, or unlocking fails.
		/// </summary>
		private static readonly object licenseManagerLock = new object();

        #region Event Declarations, Properties, and Methods

        /// <summary>
        /// Each delegate type below pairs with a private field (cck through ccu) that holds the
        /// subscribers of one public event. The Fire* methods invoke these fields directly rather
        /// than the events.
        /// </summary>
        public delegate void OnAuthorizationHandler(object sender, QbconnectorAuthorizationEventArgs e);
		private OnAuthorizationHandler	cck;

		public delegate void OnConnectedHandler(object sender, QbconnectorConnectedEventArgs e);
		private OnConnectedHandler		ccl;

		public delegate void OnConnectionRequestHandler(object sender, QbconnectorConnectionRequestEventArgs e);
		private OnConnectionRequestHandler		ccm;

		public delegate void OnDisconnectedHandler(object sender, QbconnectorDisconnectedEventArgs e);
		private OnDisconnectedHandler		ccn;

		public delegate void OnErrorHandler(object sender, QbconnectorErrorEventArgs e);
		private OnErrorHandler		cco;

		public delegate void OnHeaderHandler(object sender, QbconnectorHeaderEventArgs e);
		private OnHeaderHandler		ccp;

		public delegate void OnRequestHandler(object sender, QbconnectorRequestEventArgs e);
		private OnRequestHandler		ccq;

		public delegate void OnResponseHandler(object sender, QbconnectorResponseEventArgs e);
		private OnResponseHandler		ccr;

		public delegate void OnSSLClientAuthenticationHandler(object sender, QbconnectorSSLClientAuthenticationEventArgs e);
		private OnSSLClientAuthenticationHandler		ccs;

		public delegate void OnSSLStatusHandler(object sender, QbconnectorSSLStatusEventArgs e);
		private OnSSLStatusHandler		cct;

		public delegate void OnStatusHandler(object sender, QbconnectorStatusEventArgs e);
		private OnStatusHandler		ccu;

		/// <summary>
		/// Lock object created in the constructor and handed to the engine. The Fire* methods hold
		/// it while waiting for a handler that was marshalled to the InvokeThrough control.
		/// </summary>
		object syncObj;
		/// <summary>
		/// Optional control whose thread runs the event handlers. It is null by default, and then
		/// handlers run on the thread that calls Fire*.
		/// </summary>
		System.Windows.Forms.Control invoker;

		
		/// <summary><para>Fired when the client presents its credentials to the server.</para></summary>
		[Description("Fired when the client presents its credentials to the server.")]
		public event OnAuthorizationHandler OnAuthorization {
			// Synchronized add and remove accessors lock on this instance, so concurrent
			// subscriptions to the same event cannot lose a handler. The same pattern repeats for
			// every event below.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {cck += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {cck -= value;}
		}
		
		/// <summary><para>Fired immediately after a connection completes (or fails).</para></summary>
		[Description("Fired immediately after a connection completes (or fails).")]
		public event OnConnectedHandler OnConnected {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {ccl += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {ccl -= value;}
		}
		
		/// <summary><para>Fired when a request for connection comes from a remote host.</para></summary>
		[Description("Fired when a request for connection comes from a remote host.")]
		public event OnConnectionRequestHandler OnConnectionRequest {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {ccm += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {ccm -= value;}
		}
		
		/// <summary><para>Fired when a connection is closed.</para></summary>
		[Description("Fired when a connection is closed.")]
		public event OnDisconnectedHandler OnDisconnected {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {ccn += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {ccn -= value;}
		}
		
		/// <summary><para>Information about errors during data delivery.</para></summary>
		[Description("Information about errors during data delivery.")]
		public event OnErrorHandler OnError {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {cco += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {cco -= value;}
		}
		
		/// <summary><para>HTTP headers sent by the client.</para></summary>
		[Description("HTTP headers sent by the client.")]
		public event OnHeaderHandler OnHeader {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {ccp += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {ccp -= value;}
		}
		
		/// <summary><para>Fired when a client sends a request to the component.</para></summary>
		[Description("Fired when a client sends a request to the component.")]
		public event OnRequestHandler OnRequest {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {ccq += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {ccq -= value;}
		}
		
		/// <summary><para>Fired when the component sends a response to the client.</para></summary>
		[Description("Fired when the component sends a response to the client.")]
		public event OnResponseHandler OnResponse {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {ccr += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {ccr -= value;}
		}
		
		/// <summary><para>Fired when the client presents its credentials to the server.</para></summary>
		[Description("Fired when the client presents its credentials to the server.")]
		public event OnSSLClientAuthenticationHandler OnSSLClientAuthentication {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {ccs += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {ccs -= value;}
		}
		
		/// <summary><para>Shows the progress of the secure connection.</para></summary>
		[Description("Shows the progress of the secure connection.")]
		public event OnSSLStatusHandler OnSSLStatus {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {cct += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {cct -= value;}
		}
		
		/// <summary><para>Shows the status of the server as clients connect and transactions are made.</para></summary>
		[Description("Shows the status of the server as clients connect and transactions are made.")]
		public event OnStatusHandler OnStatus {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {ccu += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {ccu -= value;}
		}

		
		/// <summary>
		///   <para>If set to a valid Control, all event calls are synchronized through it.</para>
		/// </summary>
		[Description("If set to a valid Control, all event calls are synchronized through it.")]
	    [Browsable(true)]
	    [DefaultValue((string)null)]
	    public System.Windows.Forms.Control InvokeThrough {
	    	// A plain field store with no validation. The control's InvokeRequired is checked
	    	// later, at each Fire* call.
	    	get { return invoker; }
	    	set { invoker = value; }
	    }
	    
		/// <summary>
		///   <para>Gets or sets an object that can be used to synchronize access to this component.</para>
		/// </summary>
		[Description("Gets or sets an object that can be used to synchronize access to this component.")]
    	[Browsable(false)]
    	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object SyncRoot  { 
			// Both accessors delegate to the engine: the getter goes through the EngineBase cast
			// and the setter goes through obj.c.
			get { return ((EngineBase)obj).E(); } 
			set { obj.c(value); }
		}
		#endregion
		#endregion
		
		#region Constructors and Destructors
		/// <summary>
		///   <para>Creates a new instance of QBConnector.</para>
		/// </summary>
		public Qbconnector() : this(null, null)
		{}
		
		/// <summary>
		///   <para>Creates a new instance of QBConnector.</para>
		/// </summary>
		/// <param name='rtk'>Design-time license key (unlocks all instances).</param>
		public Qbconnector(string rtk) : this(null, rtk)
		{}
		
		/// <summary>
		/// <para>Creates a new instance of QBConnector.</para>
		/// </summary>
		/// <param name='container'>An IContainer that will contain this component.</param>
		public Qbconnector(IContainer container) : this(container, null)
		{}

        /// <summary>
        /// True once a licensing step has run. The constructor sets it when EngineBase.Q() is true
        /// or a key is supplied. After the LicenseManager path it stays false, so the first call to
        /// the Listening setter, AddUser, Config, DoEvents, Reset or Shutdown runs
        /// LicenseKeyLoader.u once and then sets it.
        /// </summary>
        private bool rtk_pass = false;
		/// <summary>
		///   <para>Creates a new instance of QBConnector.</para>
		/// </summary>
		/// <param name='container'>An IContainer that will contain this component.</param>
		/// <param name='rtk'>Design-time license key (unlocks all instances).</param>
		public Qbconnector(IContainer container, string rtk) {
			// Registering with the container lets the container dispose this component along with
			// its other components.
			if (container != null)
				container.Add(this);
				
			// The engine is built and seeded before any licensing branch. The early returns below
			// therefore still leave obj created, with the same port, client-authentication and
			// timeout values that the LocalPort, SSLAuthenticateClients and Timeout setters would
			// pass. A QbException raised here is caught, and construction goes on to licensing.
			try {
				this.syncObj = new object();
				this.obj = new SyncServer(this, syncObj);
				obj.tt(DefaultLocalPort);
				obj.tX(DefaultSslAuthenticateClients);
				// The 30 here must match the DefaultValue(30) on Timeout. Otherwise the designer
				// treats the starting value as changed and serializes it.
				obj.SetTimeout(30);
			} catch (QbException) {
			}

			// When EngineBase.Q() returns true, the key and LicenseManager checks are skipped and
			// the lazy check is marked done.
			if (EngineBase.Q()) {
                rtk_pass = true;
                return;
			}

			// With an explicit key, LicenseKeyLoader.u runs right away, so later calls skip the
			// lazy check. The licenseError value is not read afterwards.
			if (rtk != null) {
				// Set the run-time license key.
				this.rtk = rtk;
				int licenseError = 0;
				LicenseKeyLoader.u(0x0e, typeof(Qbconnector), rtk, ref licenseError);
                rtk_pass = true;
				return;
			}

			// With an HTTP context at run time, validation runs under a temporary
			// EmbeddedLicenseContext and any exception is swallowed, so lob stays null. In every
			// other case LicenseManager.Validate runs in the current context; it throws
			// LicenseException when no valid license is found, and that exception escapes the
			// constructor.
			if (GetHttpContext() != null && LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime) {
				// Locking on the LicenseManager type serializes this swap of the process-wide
				// CurrentContext with other instances that follow the same path.
				lock (typeof(LicenseManager)) {
					LicenseContext prev = LicenseManager.CurrentContext;
					try {
						LicenseManager.CurrentContext = new EmbeddedLicenseContext();

						// LockContext stops other code from replacing CurrentContext while
						// Validate runs under the temporary context.
						LicenseManager.LockContext(licenseManagerLock);
						LicenseManager.Validate(typeof(Qbconnector), this);

					} catch (Exception) {
					} finally {
						// Unlock must come before the restore, because assigning CurrentContext
						// while the context is locked throws.
						LicenseManager.UnlockContext(licenseManagerLock);
						LicenseManager.CurrentContext = prev;
					}
				}
			} else {
				// Verify the design-time license.
				lob = LicenseManager.Validate(typeof(Qbconnector), this);
			}
		}
		
		/// <summary>
		///   <para>Called by the .NET framework to clean up resources when the component is disposed.</para>
		/// </summary>
		private void MyDispose()
		{
			// lob is set to null after disposal, so a repeated Dispose does not dispose it twice.
			if(lob != null) {
				lob.Dispose();
				lob = null;
			}

			// obj is not set to null, so a second Dispose calls obj.Dispose again.
			if(obj != null) { 
				obj.Dispose();
			} 
		}
		#endregion
		
		#region Properties
		/// <summary>
		///   <para>Runtime license key (derived automatically from the development license).</para>
		/// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), 
		DefaultValue(""), Description("Runtime license key (derived automatically from the development license)."), Category("QBConnector")]
		public string RuntimeLicense
		{
			get {
				// A non-empty cached key is returned without asking the loader again.
				if (rtk != null && rtk.Length > 0)
					return rtk;

				// Any loader failure is swallowed, and rtk keeps whatever value it had.
				try {
					int licenseError = 0;
					rtk = LicenseKeyLoader.h(0x0e, typeof(Qbconnector), ref licenseError);
				} catch (Exception) {
				}

				// The getter never returns null. With no key available it returns "".
				return (rtk == null) ? "" : rtk;
			}
			
			// Null or empty assignments are ignored and keep the current key.
			set {
				if (value != null && value.Length > 0)
					rtk = value;

				// "-" works as a clear command. It first passes the length check and is stored,
				// then it is replaced by null here, so the next get asks LicenseKeyLoader.h again.
				if (value == "-")
					rtk = null;
			}
		}


		
		/// <summary>
		///   <para>Cleans up resources used by this instance.</para>
		/// </summary>
		/// <param name='disposing'>Whether managed resources should be disposed.</param>
		protected override void Dispose(bool disposing)
		{
			// MyDispose runs whether disposing is true or false. The finally block makes sure base
			// disposal still happens if engine disposal throws.
			try {
				MyDispose();
			} finally {
				base.Dispose(disposing);
			}
		}
		#endregion
		
		#region Metodos

		/// <summary>
		/// The getter always returns the same fixed string, and the setter discards every
		/// assignment. AboutQbconnectorTypeEditor is the property-grid editor for this entry.
		/// </summary>
		[Description("Information about the component. Click to visit the product web page.")]
		[Editor(typeof(AboutQbconnectorTypeEditor), typeof(UITypeEditor))]
		[DefaultValue("QuickBooks Integrator V6 - www.nsoftware.example")]
		[ParenthesizePropertyName(true)]
		public string About { get { return "CData ADO.NET Provider for QuickBooks 2016 [Build 6121]"; } set {} }
		
		#region Eventos externos 
	    ///<summary>Fires when the client presents its credentials to the server.</summary>		
	    [EditorBrowsable(EditorBrowsableState.Never)]
	    public void FireAuthorization(string connectionId, int userIndex, string user, string password, bool[] accept) {
			// With no subscribers, no event args are built. accept[0] is then left exactly as the
			// engine passed it.
			if (cck == null) {
				return;
			}

			// Charset is copied from the engine before the fields are filled, and every Fire*
			// method does the same.
			QbconnectorAuthorizationEventArgs e = new QbconnectorAuthorizationEventArgs();
			e.Charset = ((EngineBase)obj).r();

			e._ConnectionId = connectionId;
			e._UserIndex = userIndex;
			e._User = user;
			e._Password = password;
			e._Accept = accept[0];

			
			try {
				// Handlers are marshalled only when a control is set and the current thread is not
				// its UI thread. Otherwise they run inline on the engine's thread.
				if (invoker != null && invoker.InvokeRequired) {
				    lock(syncObj) {
				        // BeginInvoke queues the handler on the control's thread. This thread then
				        // polls ar.IsCompleted and calls ThreadWaiter.Q(syncObj, 10) between
				        // checks, so Fire* returns only after the handler has finished.
				        IAsyncResult ar = invoker.BeginInvoke(cck, new object[] {this, e});
						while (!ar.IsCompleted) {
						    ThreadWaiter.Q(syncObj, 10);
						}
				    	// EndInvoke completes the asynchronous call that BeginInvoke started,
				    	// after the wait loop.
				    	invoker.EndInvoke(ar);
				    }
				} else {
					cck(this, e);
				}
			} catch (Exception ex) {
				// Any exception from a handler, including one from marshalling, is wrapped with
				// code -1 and the prefix "External application error: ".
				QbException aex = new QbException(ex, -1, "External application error: " + ex.Message);
			    // The failure is first reported through OnError, if anyone subscribes, and is then
			    // handed to the engine through obj.Q.
			    if (cco != null) {
					QbconnectorErrorEventArgs ee = new QbconnectorErrorEventArgs();
					ee._ErrorCode = aex.ErrorCode();
					ee._Description = aex.GetErrorMessage();
					cco(this, ee);
				}
				obj.Q(aex);
			}
			// The write-back runs even after a handler exception, so accept[0] gets whatever
			// e._Accept held at that point.
			accept[0] = e._Accept;
		}


	    ///<summary>Fires immediately after a connection completes (or fails).</summary>		
	    [EditorBrowsable(EditorBrowsableState.Never)]
	    public void FireConnected(string connectionId, int statusCode, string description) {
			// Same flow as FireAuthorization, without an in/out flag. The status code and
			// description from the engine go to handlers unchanged.
			if (ccl == null) {
				return;
			}

			QbconnectorConnectedEventArgs e = new QbconnectorConnectedEventArgs();
			e.Charset = ((EngineBase)obj).r();

			e._ConnectionId = connectionId;
			e._StatusCode = statusCode;
			e._Description = description;

			
			try {
				if (invoker != null && invoker.InvokeRequired) {
					lock(syncObj) {
				        IAsyncResult ar = invoker.BeginInvoke(ccl, new object[] {this, e});
						while (!ar.IsCompleted) {
						    ThreadWaiter.Q(syncObj, 10);
						}
				    	invoker.EndInvoke(ar);
					}
				} else {
					ccl(this, e);
				}
			} catch (Exception ex) {
				QbException aex = new QbException(ex, -1, "External application error: " + ex.Message);
			    if (cco != null) {
					QbconnectorErrorEventArgs ee = new QbconnectorErrorEventArgs();
					ee._ErrorCode = aex.ErrorCode();
					ee._Description = aex.GetErrorMessage();
					cco(this, ee);
				}
				obj.Q(aex);
			}
		}


	    ///<summary>Fires when a request for connection comes from a remote host.</summary>		
	    [EditorBrowsable(EditorBrowsableState.Never)]
	    public void FireConnectionRequest(string address, int port, bool[] accept) {
			if (ccm == null) {
				return;
			}

			QbconnectorConnectionRequestEventArgs e = new QbconnectorConnectionRequestEventArgs();
			e.Charset = ((EngineBase)obj).r();

			e._Address = address;
			e._Port = port;
			e._Accept = accept[0];

			
			try {
				if (invoker != null && invoker.InvokeRequired) {
				    lock(syncObj) {
				        IAsyncResult ar = invoker.BeginInvoke(ccm, new object[] {this, e});
						while (!ar.IsCompleted) {
						    ThreadWaiter.Q(syncObj, 10);
						}
				    	invoker.EndInvoke(ar);
				    }
				} else {
					ccm(this, e);
				}
			} catch (Exception ex) {
				QbException aex = new QbException(ex, -1, "External application error: " + ex.Message);
			    if (cco != null) {
					QbconnectorErrorEventArgs ee = new QbconnectorErrorEventArgs();
					ee._ErrorCode = aex.ErrorCode();
					ee._Description = aex.GetErrorMessage();
					cco(this, ee);
				}
				obj.Q(aex);
			}
			accept[0] = e._Accept;
		}


	    ///<summary>Fires when a connection is closed.</summary>		
	    [EditorBrowsable(EditorBrowsableState.Never)]
	    public void FireDisconnected(string connectionId, int statusCode, string description) {
			// Same inline-or-marshalled dispatch as the other Fire* methods. With no subscribers
			// the call returns at once.
			if (ccn == null) {
				return;
			}

			QbconnectorDisconnectedEventArgs e = new QbconnectorDisconnectedEventArgs();
			e.Charset = ((EngineBase)obj).r();

			e._ConnectionId = connectionId;
			e._StatusCode = statusCode;
			e._Description = description;

			
			try {
				if (invoker != null && invoker.InvokeRequired) {
				    lock(syncObj) {
				        IAsyncResult ar = invoker.BeginInvoke(ccn, new object[] {this, e});
						while (!ar.IsCompleted) {
						    ThreadWaiter.Q(syncObj, 10);
						}
				    	invoker.EndInvoke(ar);
				    }
				} else {
					ccn(this, e);
				}
			} catch (Exception ex) {
				QbException aex = new QbException(ex, -1, "External application error: " + ex.Message);
			    if (cco != null) {
					QbconnectorErrorEventArgs ee = new QbconnectorErrorEventArgs();
					ee._ErrorCode = aex.ErrorCode();
					ee._Description = aex.GetErrorMessage();
					cco(this, ee);
				}
				obj.Q(aex);
			}
		}


	    ///<summary>Fires when an error occurs</summary>		
	    [EditorBrowsable(EditorBrowsableState.Never)]
	    public void FireError(string connectionId, int errorCode, string description) {
			// This method raises OnError itself. A missing subscriber therefore means the engine's
			// error is dropped here without any wrapping.
			if (cco == null) {
				return;
			}

			QbconnectorErrorEventArgs e = new QbconnectorErrorEventArgs();
			e.Charset = ((EngineBase)obj).r();

			e._ConnectionId = connectionId;
			e._ErrorCode = errorCode;
			e._Description = description;

			
			try {
				if (invoker != null && invoker.InvokeRequired) {
					lock(syncObj) {
				        IAsyncResult ar = invoker.BeginInvoke(cco, new object[] {this, e});
						while (!ar.IsCompleted) {
						    ThreadWaiter.Q(syncObj, 10);
						}
				    	invoker.EndInvoke(ar);
				    }
				} else {
					cco(this, e);
				}
			} catch (Exception ex) {
				// A failing OnError handler is not reported through OnError again, since that
				// would rerun the same handler. The wrapped exception goes only to obj.Q.
				QbException aex = new QbException(ex, -1, "External application error: " + ex.Message);
				obj.Q(aex);
			}
		}


	    ///<summary>Fires when the client sends a header.</summary>		
	    [EditorBrowsable(EditorBrowsableState.Never)]
	    public void FireHeader(string connectionId, string header, string value) {
			// Each header name/value pair arrives as its own call, tagged with the connection it
			// came from.
			if (ccp == null) {
				return;
			}

			QbconnectorHeaderEventArgs e = new QbconnectorHeaderEventArgs();
			e.Charset = ((EngineBase)obj).r();

			e._ConnectionId = connectionId;
			e._Header = header;
			e._Value = value;

			
			try {
				if (invoker != null && invoker.InvokeRequired) {
					lock(syncObj) {
				        IAsyncResult ar = invoker.BeginInvoke(ccp, new object[] {this, e});
						while (!ar.IsCompleted) {
						    ThreadWaiter.Q(syncObj, 10);
						}
				    	invoker.EndInvoke(ar);
				    }
				} else {
					ccp(this, e);
				}
			} catch (Exception ex) {
				QbException aex = new QbException(ex, -1, "External application error: " + ex.Message);
			    if (cco != null) {
					QbconnectorErrorEventArgs ee = new QbconnectorErrorEventArgs();
					ee._ErrorCode = aex.ErrorCode();
					ee._Description = aex.GetErrorMessage();
					cco(this, ee);
				}
				obj.Q(aex);
			}
		}


	    ///<summary>Fires when a request comes from an authenticated client.</summary>		
	    [EditorBrowsable(EditorBrowsableState.Never)]
	    public void FireRequest(string connectionId, int userIndex, string request) {
			// userIndex is passed through unchanged from the engine, next to the connection id and
			// request text.
			if (ccq == null) {
				return;
			}

			QbconnectorRequestEventArgs e = new QbconnectorRequestEventArgs();
			e.Charset = ((EngineBase)obj).r();

			e._ConnectionId = connectionId;
			e._UserIndex = userIndex;
			e._Request = request;

			
			try {
				if (invoker != null && invoker.InvokeRequired) {
					lock(syncObj) {
				        IAsyncResult ar = invoker.BeginInvoke(ccq, new object[] {this, e});
						while (!ar.IsCompleted) {
						    ThreadWaiter.Q(syncObj, 10);
						}
				    	invoker.EndInvoke(ar);
				    }
				} else {
					ccq(this, e);
				}
			} catch (Exception ex) {
				QbException aex = new QbException(ex, -1, "External application error: " + ex.Message);
			    if (cco != null) {
					QbconnectorErrorEventArgs ee = new QbconnectorErrorEventArgs();
					ee._ErrorCode = aex.ErrorCode();
					ee._Description = aex.GetErrorMessage();
					cco(this, ee);
				}
				obj.Q(aex);
			}
		}


	    ///<summary>Fires when a response is sent to an authenticated client.</summary>		
	    [EditorBrowsable(EditorBrowsableState.Never)]
	    public void FireResponse(string connectionId, int userIndex, string response) {
			// Mirrors FireRequest for the outgoing response text, using the ccr subscribers.
			if (ccr == null) {
				return;
			}

			QbconnectorResponseEventArgs e = new QbconnectorResponseEventArgs();
			e.Charset = ((EngineBase)obj).r();

			e._ConnectionId = connectionId;
			e._UserIndex = userIndex;
			e._Response = response;

			
			try {
				if (invoker != null && invoker.InvokeRequired) {
					lock(syncObj) {
				        IAsyncResult ar = invoker.BeginInvoke(ccr, new object[] {this, e});
						while (!ar.IsCompleted) {
						    ThreadWaiter.Q(syncObj, 10);
						}
				    	invoker.EndInvoke(ar);
				    }
				} else {
					ccr(this, e);
				}
			} catch (Exception ex) {
				QbException aex = new QbException(ex, -1, "External application error: " + ex.Message);
			    if (cco != null) {
					QbconnectorErrorEventArgs ee = new QbconnectorErrorEventArgs();
					ee._ErrorCode = aex.ErrorCode();
					ee._Description = aex.GetErrorMessage();
					cco(this, ee);
				}
				obj.Q(aex);
			}
		}


	    ///<summary>Fires after the client has presented its security credentials.</summary>		
	    [EditorBrowsable(EditorBrowsableState.Never)]
	    public void FireSSLClientAuthentication(string connectionId, byte[] certEncoded, string certSubject, string certIssuer, string status, bool[] accept) {
			if (ccs == null) {
				return;
			}

			// The encoded certificate bytes are stored as given, together with the subject, issuer
			// and status strings.
			QbconnectorSSLClientAuthenticationEventArgs e = new QbconnectorSSLClientAuthenticationEventArgs();
			e.Charset = ((EngineBase)obj).r();

			e._ConnectionId = connectionId;
			e._CertEncodedB = certEncoded;
			e._CertSubject = certSubject;
			e._CertIssuer = certIssuer;
			e._Status = status;
			e._Accept = accept[0];

			
			try {
				if (invoker != null && invoker.InvokeRequired) {
				    lock(syncObj) {
				        IAsyncResult ar = invoker.BeginInvoke(ccs, new object[] {this, e});
						while (!ar.IsCompleted) {
						    ThreadWaiter.Q(syncObj, 10);
						}
				    	invoker.EndInvoke(ar);
				    }
				} else {
					ccs(this, e);
				}
			} catch (Exception ex) {
				QbException aex = new QbException(ex, -1, "External application error: " + ex.Message);
			    if (cco != null) {
					QbconnectorErrorEventArgs ee = new QbconnectorErrorEventArgs();
					ee._ErrorCode = aex.ErrorCode();
					ee._Description = aex.GetErrorMessage();
					cco(this, ee);
				}
				obj.Q(aex);
			}
			accept[0] = e._Accept;
		}


	    ///<summary>Shows the progress of the secure connection.</summary>		
	    [EditorBrowsable(EditorBrowsableState.Never)]
	    public void FireSSLStatus(string connectionId, string message) {
			// Carries only the connection id and a message. Errors from handlers are routed
			// through OnError like the others.
			if (cct == null) {
				return;
			}

			QbconnectorSSLStatusEventArgs e = new QbconnectorSSLStatusEventArgs();
			e.Charset = ((EngineBase)obj).r();

			e._ConnectionId = connectionId;
			e._Message = message;

			
			try {
				if (invoker != null && invoker.InvokeRequired) {
					lock(syncObj) {
				        IAsyncResult ar = invoker.BeginInvoke(cct, new object[] {this, e});
						while (!ar.IsCompleted) {
						    ThreadWaiter.Q(syncObj, 10);
						}
				    	invoker.EndInvoke(ar);
				    }
				} else {
					cct(this, e);
				}
			} catch (Exception ex) {
				QbException aex = new QbException(ex, -1, "External application error: " + ex.Message);
			    if (cco != null) {
					QbconnectorErrorEventArgs ee = new QbconnectorErrorEventArgs();
					ee._ErrorCode = aex.ErrorCode();
					ee._Description = aex.GetErrorMessage();
					cco(this, ee);
				}
				obj.Q(aex);
			}
		}


	    ///<summary>Shows the status of the server as clients connect and transactions are made.</summary>		
	    [EditorBrowsable(EditorBrowsableState.Never)]
	    public void FireStatus(string connectionId, string message) {
			// Status messages use the same dispatch and error wrapping as FireSSLStatus, through
			// the ccu subscribers.
			if (ccu == null) {
				return;
			}

			QbconnectorStatusEventArgs e = new QbconnectorStatusEventArgs();
			e.Charset = ((EngineBase)obj).r();

			e._ConnectionId = connectionId;
			e._Message = message;

			
			try {
				if (invoker != null && invoker.InvokeRequired) {
				    lock(syncObj) {
				        IAsyncResult ar = invoker.BeginInvoke(ccu, new object[] {this, e});
						while (!ar.IsCompleted) {
						    ThreadWaiter.Q(syncObj, 10);
						}
				    	invoker.EndInvoke(ar);
				    }
				} else {
					ccu(this, e);
				}
			} catch (Exception ex) {
				QbException aex = new QbException(ex, -1, "External application error: " + ex.Message);
			    if (cco != null) {
					QbconnectorErrorEventArgs ee = new QbconnectorErrorEventArgs();
					ee._ErrorCode = aex.ErrorCode();
					ee._Description = aex.GetErrorMessage();
					cco(this, ee);
				}
				obj.Q(aex);
			}
		}


		#endregion

		#endregion

	    /// <summary>
	    /// GetHttpContext uses the value returned here to choose the licensing path in the
	    /// constructor.
	    /// </summary>
	    private static object GetHttpContextBase() { return null; }

        /// <summary>
        /// Any exception from the lookup turns into null, which sends the constructor to the
        /// design-time validation branch.
        /// </summary>
        private static object GetHttpContext() {
            try {
                return GetHttpContextBase(); 
            }
            catch {
                return null;
            }
        }

		/// <summary>
		///   <para>A list of clients allowed to connect to the server.</para>
		/// </summary>
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), 
		Description("A list of clients allowed to connect to the server."), Category("QBConnector")]
		public AuthorizedUserList AuthorizedUsers {
			get{
				try{
					// Each read builds a new AuthorizedUserList from the engine's sessions,
					// passing false as its second argument.
					return new AuthorizedUserList(obj.GetSessions(), false);
				}catch(QbException e){
					// This property wraps engine failures in EngineWrapperException. The other
					// members use InQBQbconnectorException.
					throw new EngineWrapperException(e);
				}
			}
		}

        /// <summary>
        ///   <para>The certificate to be used during SSL negotiation.</para>
        /// </summary>
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        Description("The certificate to be used during SSL negotiation."), Category("QBConnector")]
        public Certificate SSLCert
        {
            get
            {
                try
                {
                    // A null handle from the engine gives a null certificate, so an unset
                    // certificate reads back as null rather than an empty object.
                    CertificateHandle handle = obj.NR();

                    return (handle != null) ? new Certificate(handle) : null;
                }
                catch (QbException e)
                {
                    throw new InQBQbconnectorException(e);
                }
            }
            set
            {
                try
                {
                    // Assigning null passes null to the engine. Any other value is unwrapped to
                    // its underlying handle first.
                    obj.tR((value == null) ? null : value.Unwrap());
                }
                catch (QbException e)
                {
                    throw new InQBQbconnectorException(e);
                }
            }
        }

        /// <summary>
        ///   <para>The certificate to be used during SSL negotiation.</para>
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool ShouldSerializeSSLCert()
        {
            // The designer looks up this private method by reflection to decide whether to persist
            // SSLCert. It reads SSLCert, so an engine failure there surfaces as
            // InQBQbconnectorException during serialization.
            return !(SSLCert == null);
        }

		/// <summary>
		///   <para>Opens or closes a persistent connection to QuickBooks.</para>
		/// </summary>
		[Browsable(false), Description("Opens or closes a persistent connection to QuickBooks."), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("QBConnector"),
		DefaultValue(false), ReadOnly(true)]
		public bool ConnectedToQB
		{
			get {
				try	{
					// Read-only: the value comes straight from the engine, which reports whether a
					// company file is open.
					return obj.HasOpenCompanyFile();
				} catch (QbException e) {
					throw new InQBQbconnectorException(e);
				}
			}
		}

		/// <summary>
		///   <para>Indicates whether server starts in SSL-mode.</para>
		/// </summary>
		[Browsable(false), Description("Indicates whether server starts in SSL-mode."), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("QBConnector"), DefaultValue(false)]
		public bool EnableSSL
		{
			get {
				try	{
					// Getter and setter both forward to the engine, and a QbException becomes
					// InQBQbconnectorException.
					return obj.IsListening();
				} catch (QbException e)	{
					throw new InQBQbconnectorException(e);
				}
			}
			set {
				try	{
					obj.SetPersistentConnection(value);
				} catch (QbException e)	{
					throw new InQBQbconnectorException(e);
				}
			}
		}

		/// <summary>
		///   <para>If True, the component accepts incoming connections on LocalPort.</para>
		/// </summary>
		[Browsable(false), Description("If True, the component accepts incoming connections on LocalPort."), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("QBConnector"), DefaultValue(false)]
		public bool Listening
		{
			get {
				try	{
					// The current state is read from the engine through obj.c.
					return obj.c();
				} catch (QbException e)	{
					throw new InQBQbconnectorException(e);
				}
			}
			set {
                // Starting or stopping listening runs the one-time key check first, using whatever
                // rtk holds at that moment.
                if (!rtk_pass) {
                    int licenseError = 0;
                    LicenseKeyLoader.u(0x0e, typeof(Qbconnector), rtk, ref licenseError);
                    rtk_pass = true;
                }

				// obj is cast to ListenerControl to change the listening state.
				try	{
                    ((ListenerControl)obj).n(value);
	            } catch (QbException e) {
					throw new InQBQbconnectorException(e);
				}
			}
		}

		/// <summary>
		///   <para>The name of the local host or user-assigned IP interface through which connections are initiated or accepted.</para>
		/// </summary>
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Description("The name of the local host or user-assigned IP interface through which connections are initiated or accepted."), Category("QBConnector"), DefaultValue("")]
		public string LocalHost
		{
			get {
				try	{
					// Both accessors forward the host string unchanged. An empty string is the
					// designer default.
					return obj.Nt();
				} catch (QbException e)	{
					throw new InQBQbconnectorException(e);
				}
			}
			set {
				try	{
					obj.tY(value);
				} catch (QbException e)	{
					throw new InQBQbconnectorException(e);
				}
			}
		}

		/// <summary>
		///   <para>The TCP port in the local host where the component listens.</para>
		/// </summary>
        [Browsable(true),
		Description("The TCP port in the local host where the component listens."), Category("QBConnector"), DefaultValue(DefaultLocalPort)]
		public int LocalPort
		{
			get {
				try	{
					// The port is read from the engine each time rather than cached, so a value
					// the engine changes shows up here.
					return obj.NN();
				} catch (QbException e)	{
					throw new InQBQbconnectorException(e);
				}
			}
			set {
				try	{
					obj.tt(value);
				} catch (QbException e)	{
					throw new InQBQbconnectorException(e);
				}
			}
		}
		
		/// <summary>
		/// Shared by the constructor seeding and the DefaultValue attribute on LocalPort, so
		/// changing it keeps both in step.
		/// </summary>
		const int DefaultLocalPort = 2080;

		/// <summary>
		///   <para>If true, the server asks the client(s) for a certificate.</para>
		/// </summary>
        [Browsable(true),
		Description("If true, the server asks the client(s) for a certificate."), Category("QBConnector"), DefaultValue(DefaultSslAuthenticateClients)]
		public bool SSLAuthenticateClients
		{
			get {
				try	{
					// Both accessors forward to the engine, and the constant below gives the
					// starting value.
					return obj.NC();
				} catch (QbException e)	{
					throw new InQBQbconnectorException(e);
				}
			}
			set {
				try	{
					obj.tX(value);
				} catch (QbException e)	{
					throw new InQBQbconnectorException(e);
				}
			}
		}
		
		/// <summary>
		/// Used both in the constructor and in the DefaultValue attribute of
		/// SSLAuthenticateClients.
		/// </summary>
		const bool DefaultSslAuthenticateClients = false;

		/// <summary>
		///   <para>An initial timeout value to be used by incoming connections.</para>
		/// </summary>
        [Browsable(true),
		Description("An initial timeout value to be used by incoming connections."), Category("QBConnector"), DefaultValue(30)]
		public int Timeout
		{
			// The getter reads obj.GetConnectionCount, while the setter calls obj.SetTimeout.
			get {
				try	{
					return obj.GetConnectionCount();
				} catch (QbException e)	{
					throw new InQBQbconnectorException(e);
				}
			}
			set {
				try	{
					// The value is passed to the engine as given. The constructor passes 30
					// through the same call.
					obj.SetTimeout(value);
				} catch (QbException e)	{
					throw new InQBQbconnectorException(e);
				}
			}
		}
		
		/// <summary>
		///   <para>Adds a user to the server.</para>
		/// </summary>
		/// <param name='user'> User to add.</param>
		/// <param name='password'> Password for the user.</param>
		/// <param name='QBConnectionString'> QuickBooks Connection String.</param>
		/// <param name='authMode'> Whether user can connect in Integrated or Desktop Auth Mode (Integrated = 0, Desktop = 1, Both = 2).</param>
		public void AddUser(string user, string password, string QBConnectionString, int authMode)
		{
            // Same one-time key check as the Listening setter, and it runs before the engine sees
            // the new user.
            if (!rtk_pass) {
                int licenseError = 0;
                LicenseKeyLoader.u(0x0e, typeof(Qbconnector), rtk, ref licenseError);
                rtk_pass = true;
            }

			try	{
				// authMode follows the parameter note: 0 Integrated, 1 Desktop, 2 Both. It is
				// passed through to the engine without checking.
				obj.AddSession(user, password, QBConnectionString, authMode);
			} catch (QbException e)	{
				throw new InQBQbconnectorException(e);
			}
		}
		
		/// <summary>
		///   <para>Sets or retrieves a configuration setting.</para>
		/// </summary>
		/// <param name='configurationString'> Configuration setting or setting=value pair.</param>
		/// <returns> Result of the Config query.</returns>
		public string Config(string configurationString)
		{
            if (!rtk_pass) {
                int licenseError = 0;
                LicenseKeyLoader.u(0x0e, typeof(Qbconnector), rtk, ref licenseError);
                rtk_pass = true;
            }

            // Only the exact, case-sensitive string "NodeID" is answered locally by
            // NodeIdProvider.Re(). "nodeid" or "NodeID=x" go to the engine like any other setting.
            if (configurationString == "NodeID") {
                return NodeIdProvider.Re();
            }

            try	{
                // The engine handles both forms, a plain setting name and a setting=value pair,
                // and returns its result string.
                return obj.V(configurationString);
			} catch (QbException e)	{
				throw new InQBQbconnectorException(e);
			}
		}
		
		/// <summary>
		///   <para>Processes events from the internal message queue.</para>
		/// </summary>
		public void DoEvents()
		{
            if (!rtk_pass) {
                int licenseError = 0;
                LicenseKeyLoader.u(0x0e, typeof(Qbconnector), rtk, ref licenseError);
                rtk_pass = true;
            }

            try	{
                // The license check runs first, then the engine processes its queued events.
                obj.FF();
            } catch (QbException e) {
                throw new InQBQbconnectorException(e);
            }
		}
		
		/// <summary>
		///   <para>Clears the current state of the control.</para>
		/// </summary>
		public void Reset()
		{
            if (!rtk_pass) {
                int licenseError = 0;
                LicenseKeyLoader.u(0x0e, typeof(Qbconnector), rtk, ref licenseError);
                rtk_pass = true;
            }

			try	{
				// Resetting runs the same lazy license check and then delegates the whole reset to
				// the engine.
				obj.Reset();
			} catch (QbException e)	{
				throw new InQBQbconnectorException(e);
			}
		}

		/// <summary>
		///   <para>Shuts down the server and closes all open connections.</para>
		/// </summary>
		public void Shutdown()
		{
            if (!rtk_pass) {
                int licenseError = 0;
                LicenseKeyLoader.u(0x0e, typeof(Qbconnector), rtk, ref licenseError);
                rtk_pass = true;
            }

			try	{
				// As with the other methods, the engine's QbException is rethrown as
				// InQBQbconnectorException.
				obj.Shutdown();
			} catch (QbException e)	{
				throw new InQBQbconnectorException(e);
			}
		}
		
    }
}

/*
 * Implements the ADO.NET connection for the provider on top of the engine object in ado. Settings
 * live in a connection string builder and are pushed to the engine one property at a time only
 * when Open runs, so edits take effect on the next open. ConnectionString cannot be changed while
 * the connection is open. State is read live from the engine, and Open and Close raise StateChange
 * only when the state actually changed. A runtime license key can come from the constructor, the
 * RuntimeLicense property or the RTK setting, and is checked at construction or on the first
 * command execution. BeginTransaction, CommitTransaction and RollbackTransaction touch the engine
 * only when the SupportTransaction option is on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.Transactions;
using System.Security.Permissions;
using System.Data.CData.QuickBooks;

using CData.Sql;
using QuickBooksConnector;

namespace System.Data.CData.QuickBooks {
  [Designer("System.Data.CData.QuickBooks.QuickBooksConnectionDesigner, System.Data.CData.QuickBooks.Designer, Version=16.0.0.0, Culture=neutral, PublicKeyToken=cdc168f89cffe9cf")]
  [ToolboxItem("System.Data.CData.QuickBooks.QuickBooksConnectionToolboxItem, System.Data.CData.QuickBooks.Designer, Version=16.0.0.0, Culture=neutral, PublicKeyToken=cdc168f89cffe9cf")]
  [LicenseProvider(typeof(QuickBooksConnectionExtraValues))]
  public class QuickBooksConnection : ConnectionBase, IDbConnection, IDisposable, ICloneable {
    /// <summary>
    /// Runtime license key. It is null until supplied by the constructor, the RuntimeLicense
    /// setter, the RTK setting in CheckLicense, or a loader lookup in the RuntimeLicense getter.
    /// </summary>
    private string rtk = null;
    private License lic = null;
    /// <summary>
    /// Private object passed to LockContext and UnlockContext while the embedded license context is
    /// swapped in.
    /// </summary>
    static readonly object licenseManagerLock = new object();

    [DefaultValue("CData ADO.NET Provider for QuickBooks 2016 - www.provider.example")]
    [Editor(typeof(AboutQuickBooksConnectionTypeEditor), typeof(UITypeEditor))]
    [ParenthesizePropertyNameAttribute(true)]
    [Description("Information about the component. Click to visit the product web page.")]
    public string About {
      get { return ("CData ADO.NET Provider for QuickBooks 2016 [Build 6121]"); }
      set {
        // ignore, display only
      }
    }    
    
    internal override string GetDataSourceProductName() {
      return ("CData ADO.NET Provider for QuickBooks 2016");
    }

    internal override string GetDataSourceProductVersion() {
      return ("16.0.6121.0");
    }

    /// <summary>
    /// Sets the locale culture once, before the first connection of this type is created.
    /// </summary>
    static QuickBooksConnection() {
      LocaleSettings.SetCulture("en");
    }

    public QuickBooksConnection()
      : this("") {
    }

    ~QuickBooksConnection() {
    }
    public QuickBooksConnection(string connectionString)
      : this(connectionString, null) {
    }

    /// <summary>
    /// Holds every connection setting; ConnectionString reads and writes through it, and Open
    /// copies from it.
    /// </summary>
    internal QuickBooksConnectionStringBuilder connString = new QuickBooksConnectionStringBuilder();
    /// <summary>
    /// True once a license check has run, or on the Mono runtime; after that CheckLicense does
    /// nothing.
    /// </summary>
    bool rtk_pass = false;
    /// <summary>
    /// Starts at -1 and is filled by reference when a trial check runs.
    /// </summary>
    private int daysLeft = -1;
    /// <summary>
    /// ConnectionString is set first, so a malformed string fails before any license work starts.
    /// There are four paths. On the Mono runtime nothing is checked. With an explicit key, the key
    /// is checked with TrialConnection. In runtime usage mode, LicenseManager validates under an
    /// embedded context and any error is ignored. Otherwise the result of Validate is kept in lic
    /// and its exceptions propagate.
    /// </summary>
    public QuickBooksConnection(string connectionString, string rtk) {
      ConnectionString = connectionString;
      if (Type.GetType("Mono.Runtime")!=null) {
        rtk_pass=true;
      } else {
        if (rtk != null) {
          this.rtk = rtk;
          LicenseKeyLoader.TrialConnection(1, typeof(QuickBooksConnection), rtk, ref daysLeft);
          rtk_pass = true;
        } else if (LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime) {
          // Swaps in the embedded context under a lock and restores the original in finally, so
          // the process-wide context is put back even if validation throws.
          lock (typeof(LicenseManager)) {
            LicenseContext origContext = LicenseManager.CurrentContext;
            try {
              // Set alternate license context
              LicenseManager.CurrentContext = new EmbeddedLicenseContext();
              // Validate runtime license
              LicenseManager.LockContext(licenseManagerLock);
              LicenseManager.Validate(typeof(QuickBooksConnection), this);
            } catch(Exception) {
            } finally {
              LicenseManager.UnlockContext(licenseManagerLock);
              LicenseManager.CurrentContext = origContext;
            }
          }
        } else {
          lic = LicenseManager.Validate(typeof(QuickBooksConnection), this);
        }
      }
    }

    [Browsable(false)]
    [Category("QuickBooks")]
    [Description("Runtime license key (derived automatically from the development license).")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [DefaultValue("")]
    public string RuntimeLicense {
      // Returns a stored non-empty key as is. Otherwise it asks the loader, ignores loader errors,
      // caches the answer and returns an empty string instead of null. The local daysLeft shadows
      // the field, so the field is not updated here.
      get {
        if (rtk != null && rtk.Length > 0)
          return rtk;
        try {
          int daysLeft = 0;
          rtk = LicenseKeyLoader.GetLicenseKey(1, typeof(QuickBooksConnection), ref daysLeft);
        } catch (Exception) { }
        return rtk == null ? "" : rtk;
      }
      // Null or empty leaves the key unchanged. "-" clears it: being non-empty, it is first stored
      // and then reset to null.
      set {
        if (value != null && value.Length > 0)
          rtk = value;
        if (value == "-") {
          rtk = null;
        }
      }
    }

    #region DbConnection

    public override string ConnectionString {
      get {
        return connString.ConnectionString;
      }
      set {
        // Rejected while open, because settings only reach the engine in Open.
        VerifyNotOpen();
        connString.ConnectionString = value;
      }
    }

    public override int ConnectionTimeout {
      get { return (ado.GetConnectionTimeout()); }
    }

    public override string Database {
      get { return ""; }
    }

    public override string DataSource {
      get { return "CData ADO.NET Provider for QuickBooks 2016"; }
    }

    protected override DbProviderFactory DbProviderFactory {
      get { return ProviderFactory; }
    }

    public QuickBooksProviderFactory ProviderFactory {
      get { return QuickBooksProviderFactory.Instance; }
    }

    public override string ServerVersion {
      get {
        return "16.0.6121.0";
      }
    }

    /// <summary>
    /// Reports only Open or Closed, never Connecting, Executing or Broken.
    /// </summary>
    public override ConnectionState State {
      get {
        return ((ado.IsOpen()) ? (ConnectionState.Open) : (ConnectionState.Closed));
      }
    }

    protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) {
      return BeginTransaction(isolationLevel);
    }

    public static void RegisterFunction(IFunction function) {
      FunctionRegistry.RegisterFunction(function);
    }

    /// <summary>
    /// With SupportTransaction off, nothing starts on the engine and the transaction is created
    /// without an isolation level. With it on, the connection is opened if needed, the isolation
    /// level is sent as its int value, and the engine transaction begins; engine errors are
    /// rethrown wrapped.
    /// </summary>
    public QuickBooksTransaction BeginTransaction(IsolationLevel isolationLevel) {
      if (ConfigurationStore.Instance.GetConfigAsBoolean(DbOptions.SupportTransaction, false)) {
        try {
          if (State != ConnectionState.Open)
            Open();

          ado.SetIsolationLevel((int)isolationLevel);
          ado.BeginTransaction();
        }
        catch (Exception e) {
          throw ErrorFactory2.Wrap(e);
        }
        return (new QuickBooksTransaction(this, isolationLevel));
      } else {
        return (new QuickBooksTransaction(this));
      }
    }

    public override void EnlistTransaction(System.Transactions.Transaction transaction) {
    }

    public override void ChangeDatabase(string databaseName) {
      // do nothing - not applicable
    }

    /// <summary>
    /// Compares the state before and after InternalClose, so closing an already closed connection
    /// raises no StateChange.
    /// </summary>
    public override void Close() {
      try {
        ConnectionState originalState = State;
        ado.InternalClose();

        if (originalState != State)
          OnStateChange(new StateChangeEventArgs(originalState, this.State));
      }
      catch (Exception e) {
        throw ErrorFactory2.Wrap(e);
      }
    }

    protected override DbCommand CreateDbCommand() {
      return (new QuickBooksCommand("", this));
    }

    public QuickBooksCommand CreateCommand() {
      return (new QuickBooksCommand("", this));
    }

    /// <summary>
    /// Throws if the engine is already open. Every setting is sent to the engine before
    /// InternalOpen; values passed through ToString go as text, so a boolean true is sent as
    /// "True".
    /// </summary>
    public override void Open() {
      if (ado.IsOpen())
        throw ErrorFactory2.FromCode(200);

      try {
        ado.SetConnectionProperty("ApplicationName", connString.ApplicationName);
        ado.SetConnectionProperty("AutoCache", connString.AutoCache.ToString());
        ado.SetConnectionProperty("CacheConnection", connString.CacheConnection);
        ado.SetConnectionProperty("CacheLocation", connString.CacheLocation);
        ado.SetConnectionProperty("CacheMetadata", connString.CacheMetadata.ToString());
        ado.SetConnectionProperty("CacheProvider", connString.CacheProvider);
        ado.SetConnectionProperty("CompanyFile", connString.CompanyFile);
        ado.SetConnectionProperty("CustomFieldMode", connString.CustomFieldMode);
        ado.SetConnectionProperty("DelayAfterClose", connString.DelayAfterClose);
        ado.SetConnectionProperty("FirewallPassword", connString.FirewallPassword);
        ado.SetConnectionProperty("FirewallPort", connString.FirewallPort);
        ado.SetConnectionProperty("FirewallServer", connString.FirewallServer);
        ado.SetConnectionProperty("FirewallType", connString.FirewallType);
        ado.SetConnectionProperty("FirewallUser", connString.FirewallUser);
        ado.SetConnectionProperty("IncludeLineItems", connString.IncludeLineItems.ToString());
        ado.SetConnectionProperty("IncludeLinkedTxns", connString.IncludeLinkedTxns.ToString());
        ado.SetConnectionProperty("Location", connString.Location);
        ado.SetConnectionProperty("Logfile", connString.Logfile);
        ado.SetConnectionProperty("MaxLogFileSize", connString.MaxLogFileSize);
        ado.SetConnectionProperty("Offline", connString.Offline.ToString());
        ado.SetConnectionProperty("Other", connString.Other);
        ado.SetConnectionProperty("Pagesize", connString.Pagesize);
        ado.SetConnectionProperty("Password", connString.Password);
        ado.SetConnectionProperty("ProxyAuthScheme", connString.ProxyAuthScheme);
        ado.SetConnectionProperty("ProxyAutoDetect", connString.ProxyAutoDetect.ToString());
        ado.SetConnectionProperty("ProxyPassword", connString.ProxyPassword);
        ado.SetConnectionProperty("ProxyPort", connString.ProxyPort);
        ado.SetConnectionProperty("ProxyServer", connString.ProxyServer);
        ado.SetConnectionProperty("ProxySSLType", connString.ProxySSLType);
        ado.SetConnectionProperty("ProxyUser", connString.ProxyUser);
        ado.SetConnectionProperty("PseudoColumns", connString.PseudoColumns);
        ado.SetConnectionProperty("QBXMLVersion", connString.QBXMLVersion);
        ado.SetConnectionProperty("QueryCache", connString.QueryCache);
        ado.SetConnectionProperty("Readonly", connString.Readonly.ToString());
        ado.SetConnectionProperty("RTK", connString.RTK);
        ado.SetConnectionProperty("SSLAcceptServerCert", connString.SSLAcceptServerCert);
        ado.SetConnectionProperty("SSLServerCert", connString.SSLServerCert);
        ado.SetConnectionProperty("SupportEnhancedSQL", connString.SupportEnhancedSQL.ToString());
        ado.SetConnectionProperty("Tables", connString.Tables);
        ado.SetConnectionProperty("Timeout", connString.Timeout);
        ado.SetConnectionProperty("URL", connString.URL);
        ado.SetConnectionProperty("User", connString.User);
        ado.SetConnectionProperty("UseRDS", connString.UseRDS.ToString());
        ado.SetConnectionProperty("Verbosity", connString.Verbosity);
        
        // Settings outside the named list are sent after it, under their own names.
        foreach (KeyValuePair<string, string> kvPair in connString.UndocumentedProperties)
          ado.SetConnectionProperty(kvPair.Key, kvPair.Value);

        ConnectionState originalState = State;
        ado.InternalOpen();

        if (originalState != State)
          OnStateChange(new StateChangeEventArgs(originalState, this.State));

        // Runs only after the engine has opened and any StateChange has been raised.
        base.Open();
      }
      catch (ArgumentException) {
        throw;
      }
      catch (DbException) {
        throw;
      }
      catch (Exception e) {
        throw ErrorFactory2.Wrap(e);
      }
    }

    /// <summary>
    /// Runs the trial check at most once per connection. The RTK connection setting is used only
    /// when no key is stored yet, and the check runs even when both are empty.
    /// </summary>
    internal void CheckLicense() {
      if (!rtk_pass) {
        if (!String.IsNullOrEmpty(connString.RTK) && String.IsNullOrEmpty(rtk)) {
          rtk = connString.RTK;
        }
        LicenseKeyLoader.TrialConnection(1, typeof(QuickBooksConnection), rtk, ref daysLeft);
        rtk_pass = true;
      }
    }

    public Hashtable GetLastResult() {
      return (FetchLastResult());
    }

    public void TestConnection() {
      RunConnectionTest();
    }

    public override DataTable GetSchema() {
      return GetSchema(SchemaCollections.MetaDataCollections);
    }

    public override DataTable GetSchema(string collection) {
      return GetSchema(collection, null);
    }

    /// <summary>
    /// Every GetSchema overload ends here. The parameterless one asks for MetaDataCollections, and
    /// restrictions default to null.
    /// </summary>
    public override DataTable GetSchema(string collection, string[] restrictions) {
      try {
        return (FetchSchema(collection, restrictions));
      }
      catch (DbException) {
        throw;
      }
      catch (Exception e) {
        throw ErrorFactory2.Wrap(e);
      }
    }
    #endregion // end of DbConnection

    #region transactions
    /// <summary>
    /// Does nothing when SupportTransaction is off, matching BeginTransaction, which then starts no
    /// engine transaction. When it is on, a closed connection raises an error instead of being
    /// reopened; RollbackTransaction follows the same rules.
    /// </summary>
    public virtual void CommitTransaction() {
      if (ConfigurationStore.Instance.GetConfigAsBoolean(DbOptions.SupportTransaction, false)) {
        try {
          if (State != ConnectionState.Open)
            throw ErrorFactory2.FromCode(201);

          ado.CommitTransaction();
        }
        catch (Exception e) {
          throw ErrorFactory2.Wrap(e);
        }
      }
    }

    public virtual void RollbackTransaction() {
      if (ConfigurationStore.Instance.GetConfigAsBoolean(DbOptions.SupportTransaction, false)) {
        try {
          if (State != ConnectionState.Open)
            throw ErrorFactory2.FromCode(201);

          ado.RollbackTransaction();
        }
        catch (Exception e) {
          throw ErrorFactory2.Wrap(e);
        }
      }
    }
    #endregion

    /// <summary>
    /// Parses the text as a connection-string style list and returns whatever ApplyConfiguration
    /// returns for it.
    /// </summary>
    public string Config(string config) {
      ConnectionStringParser c = new ConnectionStringParser(config);
      return (ApplyConfiguration(c));
    }

    #region ICloneable methods
    /// <summary>
    /// The clone starts closed, with the same connection string and stored key. When no key is
    /// stored, it goes through LicenseManager validation like a newly built connection.
    /// </summary>
    public object Clone() {
      return new QuickBooksConnection(this.ConnectionString, rtk);
    }
    #endregion
  }
}

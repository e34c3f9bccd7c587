/*
 * Holds QuickBooks connector settings twice: as a typed backing field per option and as a string
 * entry in the base DbConnectionStringBuilder dictionary under the spaced display name. Each
 * property setter writes its field and then calls SetValue, while property getters, TryGetValue
 * and the indexer read the fields. Names arriving as text pass through TryGetValue or TrySetValue,
 * which delete whitespace and compare case-insensitively before dispatching to a property. Clear
 * and Remove restore the values the DefaultValue attributes declare. A list of further option
 * names, extended from configuration, lets TrySetValue keep extra values in a side dictionary.
 */
using System;
using System.Data.Common;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;
using System.ComponentModel.Design;
using System.Drawing.Design;

namespace System.Data.CData.QuickBooks
{
	/// <summary>
	/// DefaultProperty only picks which property a designer grid selects first; it has no effect on
	/// parsing, defaults or the text this builder produces.
	/// </summary>
	[DefaultProperty("DelayAfterClose")]
	[TypeConverter(typeof(QuickBooksConnectionStringBuilderPropertySorter))]
	public class QuickBooksConnectionStringBuilder : DbConnectionStringBuilder
	{
	  /// <summary>
	  /// Each backing field holds the typed current value of one option and is what every getter,
	  /// TryGetValue and the indexer return. The base dictionary holds only the string form written
	  /// by SetValue, so the two can differ: after Clear a field holds its default while the
	  /// dictionary has no entry for it.
	  /// </summary>
	  private string _ApplicationName;
	  private bool _AutoCache;
	  private string _CacheConnection;
	  private string _CacheLocation;
	  private bool _CacheMetadata;
	  private string _CacheProvider;
	  private string _CompanyFile;
	  private string _CustomFieldMode;
	  private string _DelayAfterClose;
	  private string _FirewallPassword;
	  private string _FirewallPort;
	  private string _FirewallServer;
	  private string _FirewallType;
	  private string _FirewallUser;
	  private bool _IncludeLineItems;
	  private bool _IncludeLinkedTxns;
	  private string _Location;
	  private string _Logfile;
	  private string _MaxLogFileSize;
	  private bool _Offline;
	  private string _Other;
	  private string _Pagesize;
	  private string _Password;
	  private string _ProxyAuthScheme;
	  private bool _ProxyAutoDetect;
	  private string _ProxyPassword;
	  private string _ProxyPort;
	  private string _ProxyServer;
	  private string _ProxySSLType;
	  private string _ProxyUser;
	  private string _PseudoColumns;
	  private string _QBXMLVersion;
	  private string _QueryCache;
	  private bool _Readonly;
	  private string _RTK;
	  private string _SSLAcceptServerCert;
	  private string _SSLServerCert;
	  private bool _SupportEnhancedSQL;
	  private string _Tables;
	  private string _Timeout;
	  private string _URL;
	  private string _User;
	  private bool _UseRDS;
	  private string _Verbosity;

	  /// <summary>
	  /// Values for accepted extra options, keyed by the name TrySetValue matched. It is null until
	  /// first use and set back to null by Clear.
	  /// </summary>
	  private Dictionary<string, string> _undocumentedProperties;
	  /// <summary>
	  /// Cached lowercase names that TrySetValue accepts as extra options. It is built once per
	  /// instance on first access and is not reset by Clear.
	  /// </summary>
	  private List<string> _providerUndocumentedPropertyList;

	  /// <summary>
	  /// Passes an empty string, which the ConnectionString setter turns into the 'Offline=False'
	  /// default text.
	  /// </summary>
	  public QuickBooksConnectionStringBuilder() : this("")
	  {
	  }

	  /// <summary>
	  /// Filled lazily by Keys and reused afterwards; it lists only the declared options.
	  /// </summary>
	  private ReadOnlyCollection<string> _validKeyWords = null;
	  /// <summary>
	  /// All keyword matching in Remove, TryGetValue and TrySetValue uses this ordinal,
	  /// case-insensitive comparer, where Compare returning 0 means equal ignoring case, so
	  /// 'OFFLINE' and 'offline' match the same option.
	  /// </summary>
	  private StringComparer _comparer = StringComparer.OrdinalIgnoreCase;

	  /// <summary>
	  /// Clear runs first so every field holds its default before parsing; parsing then overwrites
	  /// only the options named in connString.
	  /// </summary>
	  public QuickBooksConnectionStringBuilder(string connString)
	  {
	    Clear();
	    ConnectionString = connString;
	  }

	  /// <summary>
	  /// This declares its own ConnectionString rather than overriding the base one, which is not
	  /// virtual, so code holding a DbConnectionStringBuilder reference reaches the base setter
	  /// directly and skips the reader and writer pass below.
	  /// </summary>
	  public string ConnectionString
	  {
	    get
	    {
	      // The base text is built from the base dictionary entries, which only setters create, so
	      // options still at their defaults are absent. Example: after Clear, Pagesize reads
	      // '500', but no Pagesize pair appears here.
	      string connectionString = base.ConnectionString;
	      return connectionString;
	    }
	    set
	    {
		// Null or empty input is not parsed. The builder is given the text from
		// GetDefaultConnectionString instead, which is 'Offline=False' when this runs right after
		// Clear.
		if (string.IsNullOrEmpty(value)) {
		    base.ConnectionString = GetDefaultConnectionString();
		    return;
		}

		// The input is read one entry at a time and handed to the writer, and the writer's output
		// is what the base class finally parses. A value that the reader or writer rewrites
		// reaches the properties only in its rewritten form.
		QuickBooksConnector.ConnectionStringReader connStringBuilder = new QuickBooksConnector.ConnectionStringReader(value);
		QuickBooksConnector.ConnectionStringWriter createConnectionStringBuilder = new QuickBooksConnector.ConnectionStringWriter();
		QuickBooksConnector.ConnectionStringEntry propertyValue;
		// A null from ReadNext ends the loop. Each entry's key and value are passed to the writer
		// as read.
		while((propertyValue = connStringBuilder.ReadNext()) != null) {
		    createConnectionStringBuilder.Add(propertyValue.Key, propertyValue.Value);
		}
		// Assigning base.ConnectionString makes the base class reset the builder and store each
		// parsed pair through the overridden indexer, so every key ends up in TrySetValue. A key
		// it does not know raises the ArgumentException from InvalidKeyword.
		base.ConnectionString = createConnectionStringBuilder.Build();
	    }
	  }

	/// <summary>
	/// Formats the current Offline field, and bool formatting gives 'Offline=False' or
	/// 'Offline=True'. Example: on the empty-string path after Clear, Offline is false, so the
	/// result is 'Offline=False'.
	/// </summary>
	public string GetDefaultConnectionString() {
	    return string.Format("Offline={0}", Offline);
	}

	  /// <summary>
	  /// Every property below follows this shape. The setter stores the field first, then SetValue
	  /// writes the string form under the spaced display name, the same name that Keys lists and
	  /// Remove matches.
	  /// </summary>
	  [DisplayName("Application Name")]
	  [RefreshProperties(RefreshProperties.All)]
	  [Description("The name of the developer's application.")]
	  [Category("Authentication")]
	  [DefaultValue("CData QuickBooks Connector")]
	  public string ApplicationName {
	    get {
	      return _ApplicationName;
	    }
	    set {
	      _ApplicationName = value;
	      SetValue("Application Name", value);
	    }
	  }
	  /// <summary>
	  /// Boolean options reach the base dictionary through Convert.ToString, so true is stored as
	  /// 'True' and shows up as 'Auto Cache=True' in ConnectionString.
	  /// </summary>
	  [Category("Caching")]
	  [DisplayName("Auto Cache")]
	  [RefreshProperties(RefreshProperties.All)]
	  [Description("The AutoCache property controls automatic caching of data.")]
	  [DefaultValue(false)]
	  public bool AutoCache {
	    get {
	      return _AutoCache;
	    }
	    set {
	      _AutoCache = value;
	      SetValue("Auto Cache", value);
	    }
	  }
	  [DisplayName("Cache Connection")]
	  [RefreshProperties(RefreshProperties.All)]
	  [Category("Caching")]
	  [DefaultValue("")]
	  [Description("The connection string for the cache database.")]
	  public string CacheConnection {
	    get {
	      return _CacheConnection;
	    }
	    set {
	      _CacheConnection = value;
	      SetValue("Cache Connection", value);
	    }
	  }
	  [DisplayName("Cache Location")]
	  [Category("Caching")]
	  [DefaultValue("")]
	  [RefreshProperties(RefreshProperties.All)]
	  [Description("Specifies the path to the cache when caching to a file.")]
	  public string CacheLocation {
	    get {
	      return _CacheLocation;
	    }
	    set {
	      _CacheLocation = value;
	      SetValue("Cache Location", value);
	    }
	  }
	  [DisplayName("Cache Metadata")]
	  [Category("Caching")]
	  [DefaultValue(false)]
	  [Description("Whether or not to cache the table metadata. The cache will be stored in memory unless CacheConnection or CacheLocation are set.")]
	  [RefreshProperties(RefreshProperties.All)]
	  public bool CacheMetadata {
	    get {
	      return _CacheMetadata;
	    }
	    set {
	      _CacheMetadata = value;
	      SetValue("Cache Metadata", value);
	    }
	  }
	  [Category("Caching")]
	  [RefreshProperties(RefreshProperties.All)]
	  [Description("The name of the provider to be used to cache data.")]
	  [DisplayName("Cache Provider")]
	  [DefaultValue("")]
	  public string CacheProvider {
	    get {
	      return _CacheProvider;
	    }
	    set {
	      _CacheProvider = value;
	      SetValue("Cache Provider", value);
	    }
	  }
	  /// <summary>
	  /// The file selector attribute only offers a picker in a designer. The setter stores whatever
	  /// path text it is given without checking it.
	  /// </summary>
	  [Category("Authentication")]
	  [Editor(typeof(FileSelector), typeof(System.Drawing.Design.UITypeEditor))]
	  [RefreshProperties(RefreshProperties.All)]
	  [Description("The name of the CompanyFile to open.")]
	  [DisplayName("Company File")]
	  [DefaultValue("")]
	  public string CompanyFile {
	    get {
	      return _CompanyFile;
	    }
	    set {
	      _CompanyFile = value;
	      SetValue("Company File", value);
	    }
	  }
	  /// <summary>
	  /// CandidateValue lists the choices a designer can offer. The setter does not check the value
	  /// against it, so any string, including one outside that list, is stored as given.
	  /// </summary>
	  [RefreshProperties(RefreshProperties.All)]
	  [TypeConverter(typeof(QuickBooksConnectionStringBuilderConverter))]
	  [CandidateValue("XML,JSON")]
	  [DisplayName("Custom Field Mode")]
	  [Description("How custom fields should display.")]
	  [DefaultValue("XML")]
	  [Category("")]
	  public string CustomFieldMode {
	    get {
	      return _CustomFieldMode;
	    }
	    set {
	      _CustomFieldMode = value;
	      SetValue("Custom Field Mode", value);
	    }
	  }
	  /// <summary>
	  /// Kept as text. Nothing in this class parses it as a number, so any string is stored and
	  /// written unchanged.
	  /// </summary>
	  [RefreshProperties(RefreshProperties.All)]
	  [Description("A delay in milliseconds to be applied each time a connection to QuickBooks is closed.")]
	  [DisplayName("Delay After Close")]
	  [DefaultValue("")]
	  [Category("")]
	  public string DelayAfterClose {
	    get {
	      return _DelayAfterClose;
	    }
	    set {
	      _DelayAfterClose = value;
	      SetValue("Delay After Close", value);
	    }
	  }
	  /// <summary>
	  /// PasswordPropertyText only changes how a property grid displays the value. SetValue writes
	  /// this text to the base dictionary the same way as any other option.
	  /// </summary>
	  [DisplayName("Firewall Password")]
	  [Description("A password, if authentication is required to connect through a firewall.")]
	  [DefaultValue("")]
	  [Category("Firewall")]
	  [RefreshProperties(RefreshProperties.All)]
	  [PasswordPropertyText(true)]
	  public string FirewallPassword {
	    get {
	      return _FirewallPassword;
	    }
	    set {
	      _FirewallPassword = value;
	      SetValue("Firewall Password", value);
	    }
	  }
	  [DisplayName("Firewall Port")]
	  [RefreshProperties(RefreshProperties.All)]
	  [DefaultValue("")]
	  [Description("The TCP port for the firewall FirewallServer -- see the description of the FirewallServer option for details.")]
	  [Category("Firewall")]
	  public string FirewallPort {
	    get {
	      return _FirewallPort;
	    }
	    set {
	      _FirewallPort = value;
	      SetValue("Firewall Port", value);
	    }
	  }
	  [Description("Specify a firewall name or IP address to authenticate requested connections, if necessary.")]
	  [DefaultValue("")]
	  [Category("Firewall")]
	  [DisplayName("Firewall Server")]
	  [RefreshProperties(RefreshProperties.All)]
	  public string FirewallServer {
	    get {
	      return _FirewallServer;
	    }
	    set {
	      _FirewallServer = value;
	      SetValue("Firewall Server", value);
	    }
	  }
	  [TypeConverter(typeof(QuickBooksConnectionStringBuilderConverter))]
	  [CandidateValue("NONE,TUNNEL,SOCKS4,SOCKS5")]
	  [DefaultValue("NONE")]
	  [RefreshProperties(RefreshProperties.All)]
	  [Category("Firewall")]
	  [Description("The type of firewall to connect through.")]
	  [DisplayName("Firewall Type")]
	  public string FirewallType {
	    get {
	      return _FirewallType;
	    }
	    set {
	      _FirewallType = value;
	      SetValue("Firewall Type", value);
	    }
	  }
	  [RefreshProperties(RefreshProperties.All)]
	  [DefaultValue("")]
	  [DisplayName("Firewall User")]
	  [Description("The user name to authenticate with the firewall.")]
	  [Category("Firewall")]
	  public string FirewallUser {
	    get {
	      return _FirewallUser;
	    }
	    set {
	      _FirewallUser = value;
	      SetValue("Firewall User", value);
	    }
	  }
	  [RefreshProperties(RefreshProperties.All)]
	  [DefaultValue(false)]
	  [DisplayName("Include Line Items")]
	  [Description("Whether or not to request Line Item responses from QuickBooks when retrieving a base transaction, such as Invoices.")]
	  [Category("")]
	  public bool IncludeLineItems {
	    get {
	      return _IncludeLineItems;
	    }
	    set {
	      _IncludeLineItems = value;
	      SetValue("Include Line Items", value);
	    }
	  }
	  [RefreshProperties(RefreshProperties.All)]
	  [DefaultValue(false)]
	  [Category("")]
	  [DisplayName("Include Linked Txns")]
	  [Description("Whether or not to request Linked Transactions from QuickBooks when retrieving a base transaction, such as Invoices.")]
	  public bool IncludeLinkedTxns {
	    get {
	      return _IncludeLinkedTxns;
	    }
	    set {
	      _IncludeLinkedTxns = value;
	      SetValue("Include Linked Txns", value);
	    }
	  }
	  [DefaultValue("")]
	  [RefreshProperties(RefreshProperties.All)]
	  [Editor(typeof(FolderSelector), typeof(System.Drawing.Design.UITypeEditor))]
	  [DisplayName("Location")]
	  [Description("A path to the directory that contains the schema files defining tables, views, and stored procedures.")]
	  [Category("Schema")]
	  public string Location {
	    get {
	      return _Location;
	    }
	    set {
	      _Location = value;
	      SetValue("Location", value);
	    }
	  }
	  /// <summary>
	  /// 'logfile' is also in the default extra-name list, but TrySetValue checks this typed branch
	  /// first, so that name never reaches UndocumentedProperties.
	  /// </summary>
	  [Category("Logging")]
	  [DisplayName("Logfile")]
	  [DefaultValue("")]
	  [Description("A path to the log file.")]
	  [RefreshProperties(RefreshProperties.All)]
	  [Editor(typeof(FileSelector), typeof(System.Drawing.Design.UITypeEditor))]
	  public string Logfile {
	    get {
	      return _Logfile;
	    }
	    set {
	      _Logfile = value;
	      SetValue("Logfile", value);
	    }
	  }
	  [DisplayName("Max Log File Size")]
	  [RefreshProperties(RefreshProperties.All)]
	  [Description("A string specifying the maximum size in bytes for a log file (ex: 10MB).  When the limit is hit, a new log is created in the same folder with the date and time appended to the end.")]
	  [Category("Logging")]
	  [DefaultValue("")]
	  public string MaxLogFileSize {
	    get {
	      return _MaxLogFileSize;
	    }
	    set {
	      _MaxLogFileSize = value;
	      SetValue("Max Log File Size", value);
	    }
	  }
	  /// <summary>
	  /// GetDefaultConnectionString reads only this option, so its field value decides the text
	  /// produced for an empty connection string.
	  /// </summary>
	  [DefaultValue(false)]
	  [DisplayName("Offline")]
	  [RefreshProperties(RefreshProperties.All)]
	  [Category("Caching")]
	  [Description("Use offline mode to get the data from the cache instead of the live source.")]
	  public bool Offline {
	    get {
	      return _Offline;
	    }
	    set {
	      _Offline = value;
	      SetValue("Offline", value);
	    }
	  }
	  /// <summary>
	  /// Held as one string. This builder does not parse the parameters inside it.
	  /// </summary>
	  [Category("")]
	  [DisplayName("Other")]
	  [RefreshProperties(RefreshProperties.All)]
	  [Description("The other parameters necessary to connect to a data source, such as username and password, when applicable.")]
	  [DefaultValue("")]
	  public string Other {
	    get {
	      return _Other;
	    }
	    set {
	      _Other = value;
	      SetValue("Other", value);
	    }
	  }
	  /// <summary>
	  /// The default '500' also appears in Clear and Remove. A change to this default has to be
	  /// made in all three places, or a reset and the designer default will disagree.
	  /// </summary>
	  [Category("")]
	  [DisplayName("Pagesize")]
	  [DefaultValue("500")]
	  [RefreshProperties(RefreshProperties.All)]
	  [Description("The maximum number of results to return per page from QuickBooks.")]
	  public string Pagesize {
	    get {
	      return _Pagesize;
	    }
	    set {
	      _Pagesize = value;
	      SetValue("Pagesize", value);
	    }
	  }
	  [Category("Remote Connection")]
	  [DisplayName("Password")]
	  [RefreshProperties(RefreshProperties.All)]
	  [PasswordPropertyText(true)]
	  [DefaultValue("")]
	  [Description("A password for the Remote Connector connection.")]
	  public string Password {
	    get {
	      return _Password;
	    }
	    set {
	      _Password = value;
	      SetValue("Password", value);
	    }
	  }
	  [DefaultValue("BASIC")]
	  [CandidateValue("BASIC,DIGEST,NONE,NEGOTIATE,NTLM,PROPRIETARY")]
	  [RefreshProperties(RefreshProperties.All)]
	  [Category("Proxy")]
	  [TypeConverter(typeof(QuickBooksConnectionStringBuilderConverter))]
	  [DisplayName("Proxy Auth Scheme")]
	  [Description("The proxy server authorization scheme (default: BASIC).")]
	  public string ProxyAuthScheme {
	    get {
	      return _ProxyAuthScheme;
	    }
	    set {
	      _ProxyAuthScheme = value;
	      SetValue("Proxy Auth Scheme", value);
	    }
	  }
	  /// <summary>
	  /// ProxyAutoDetect and SupportEnhancedSQL are the two boolean options whose default is true.
	  /// Clear and Remove reset this one to true, not false.
	  /// </summary>
	  [Category("Proxy")]
	  [DisplayName("Proxy Auto Detect")]
	  [RefreshProperties(RefreshProperties.All)]
	  [DefaultValue(true)]
	  [Description("This indicates whether to use the default system proxy settings or not. Set ProxyAutoDetect to FALSE to use custom proxy settings. This  takes precedence over other proxy settings.")]
	  public bool ProxyAutoDetect {
	    get {
	      return _ProxyAutoDetect;
	    }
	    set {
	      _ProxyAutoDetect = value;
	      SetValue("Proxy Auto Detect", value);
	    }
	  }
	  [PasswordPropertyText(true)]
	  [Category("Proxy")]
	  [RefreshProperties(RefreshProperties.All)]
	  [Description("A password, if authenticating with a proxy server.")]
	  [DisplayName("Proxy Password")]
	  [DefaultValue("")]
	  public string ProxyPassword {
	    get {
	      return _ProxyPassword;
	    }
	    set {
	      _ProxyPassword = value;
	      SetValue("Proxy Password", value);
	    }
	  }
	  [DisplayName("Proxy Port")]
	  [RefreshProperties(RefreshProperties.All)]
	  [DefaultValue("80")]
	  [Category("Proxy")]
	  [Description("The TCP port for the proxy ProxyServer (default: 80).")]
	  public string ProxyPort {
	    get {
	      return _ProxyPort;
	    }
	    set {
	      _ProxyPort = value;
	      SetValue("Proxy Port", value);
	    }
	  }
	  [RefreshProperties(RefreshProperties.All)]
	  [Category("Proxy")]
	  [DisplayName("Proxy Server")]
	  [Description("If a proxy server is given, then the HTTP request is sent to the proxy instead of the specified server.")]
	  [DefaultValue("")]
	  public string ProxyServer {
	    get {
	      return _ProxyServer;
	    }
	    set {
	      _ProxyServer = value;
	      SetValue("Proxy Server", value);
	    }
	  }
	  [DefaultValue("AUTO")]
	  [Category("Proxy")]
	  [CandidateValue("AUTO,ALWAYS,NEVER,TUNNEL")]
	  [TypeConverter(typeof(QuickBooksConnectionStringBuilderConverter))]
	  [RefreshProperties(RefreshProperties.All)]
	  [Description("The SSL type to use when connecting to the proxy server (default: AUTO).")]
	  [DisplayName("Proxy SSL Type")]
	  public string ProxySSLType {
	    get {
	      return _ProxySSLType;
	    }
	    set {
	      _ProxySSLType = value;
	      SetValue("Proxy SSL Type", value);
	    }
	  }
	  [Category("Proxy")]
	  [Description("A user name, if authentication is to be used for the proxy.")]
	  [DefaultValue("")]
	  [RefreshProperties(RefreshProperties.All)]
	  [DisplayName("Proxy User")]
	  public string ProxyUser {
	    get {
	      return _ProxyUser;
	    }
	    set {
	      _ProxyUser = value;
	      SetValue("Proxy User", value);
	    }
	  }
	  [DisplayName("Pseudo Columns")]
	  [RefreshProperties(RefreshProperties.All)]
	  [Description("Indicates whether or not to include pseudo columns as columns to the table.")]
	  [Category("")]
	  [DefaultValue("")]
	  public string PseudoColumns {
	    get {
	      return _PseudoColumns;
	    }
	    set {
	      _PseudoColumns = value;
	      SetValue("Pseudo Columns", value);
	    }
	  }
	  [TypeConverter(typeof(QuickBooksConnectionStringBuilderConverter))]
	  [DisplayName("QBXML Version")]
	  [RefreshProperties(RefreshProperties.All)]
	  [DefaultValue("QBDEFAULT")]
	  [Description("The version of QBXML used in the outgoing message. This is only applicable to Desktop Edition.")]
	  [Category("")]
	  [CandidateValue("QBDEFAULT,1.0,1.1,2.0,3.0,4.0,4.1,5.0,6.0,7.0,8.0,9.0,10.0,11.0,12.0,13.0,CA2.0,CA3.0,UK2.0,UK3.0,OZ2.0,AU3.0")]
	  public string QBXMLVersion {
	    get {
	      return _QBXMLVersion;
	    }
	    set {
	      _QBXMLVersion = value;
	      SetValue("QBXML Version", value);
	    }
	  }
	  [RefreshProperties(RefreshProperties.All)]
	  [Description("The time duration, in seconds, for which the in-memory cached data is reused.")]
	  [DisplayName("Query Cache")]
	  [Category("Caching")]
	  [DefaultValue("")]
	  public string QueryCache {
	    get {
	      return _QueryCache;
	    }
	    set {
	      _QueryCache = value;
	      SetValue("Query Cache", value);
	    }
	  }
	  [DefaultValue(false)]
	  [RefreshProperties(RefreshProperties.All)]
	  [DisplayName("Readonly")]
	  [Category("")]
	  [Description("You can use this property to enforce read-only access to QuickBooks from the provider.")]
	  public bool Readonly {
	    get {
	      return _Readonly;
	    }
	    set {
	      _Readonly = value;
	      SetValue("Readonly", value);
	    }
	  }
	  [DefaultValue("")]
	  [DisplayName("RTK")]
	  [Category("")]
	  [RefreshProperties(RefreshProperties.All)]
	  [Description("The runtime key used for licensing.")]
	  public string RTK {
	    get {
	      return _RTK;
	    }
	    set {
	      _RTK = value;
	      SetValue("RTK", value);
	    }
	  }
	  [Description("The SSL certificate being used by the Remote Connector.")]
	  [DefaultValue("")]
	  [Category("")]
	  [RefreshProperties(RefreshProperties.All)]
	  [DisplayName("SSL Accept Server Cert")]
	  public string SSLAcceptServerCert {
	    get {
	      return _SSLAcceptServerCert;
	    }
	    set {
	      _SSLAcceptServerCert = value;
	      SetValue("SSL Accept Server Cert", value);
	    }
	  }
	  [DisplayName("SSL Server Cert")]
	  [RefreshProperties(RefreshProperties.All)]
	  [Editor(typeof(MultilineStringEditor), typeof(System.Drawing.Design.UITypeEditor))]
	  [Category("")]
	  [Description("The certificate to be accepted from the server when connecting using TLS/SSL.")]
	  [DefaultValue("")]
	  public string SSLServerCert {
	    get {
	      return _SSLServerCert;
	    }
	    set {
	      _SSLServerCert = value;
	      SetValue("SSL Server Cert", value);
	    }
	  }
	  [RefreshProperties(RefreshProperties.All)]
	  [Description("If set to true, the provider will cache the entire table in memory and issue the current query against the memory cache. Allows queries with aggregate functions that are otherwise unsupported. The entire memory cache is discarded after the query is executed, unlike QueryCache.")]
	  [DisplayName("Support Enhanced SQL")]
	  [DefaultValue(true)]
	  [Category("")]
	  public bool SupportEnhancedSQL {
	    get {
	      return _SupportEnhancedSQL;
	    }
	    set {
	      _SupportEnhancedSQL = value;
	      SetValue("Support Enhanced SQL", value);
	    }
	  }
	  /// <summary>
	  /// Held as one comma-separated string. Nothing here splits or checks the table names.
	  /// </summary>
	  [DefaultValue("")]
	  [RefreshProperties(RefreshProperties.All)]
	  [DisplayName("Tables")]
	  [Category("Schema")]
	  [Description("Comma-separated list of tables to be listed. For example: Tables=TableA,TableB,TableC.")]
	  public string Tables {
	    get {
	      return _Tables;
	    }
	    set {
	      _Tables = value;
	      SetValue("Tables", value);
	    }
	  }
	  /// <summary>
	  /// Stored as text with the default '60', and no range check runs here, so '0' or a negative
	  /// number is kept as written. 'timeout' is also in the default extra-name list, but the typed
	  /// branch always takes it first.
	  /// </summary>
	  [DisplayName("Timeout")]
	  [Category("")]
	  [Description("A timeout, in seconds, for the provider to keep open the connection to the Remote Connector or QuickBooks. The value must be greater than 0. If not set or set to 0, the Timeout will default to 60.")]
	  [RefreshProperties(RefreshProperties.All)]
	  [DefaultValue("60")]
	  public string Timeout {
	    get {
	      return _Timeout;
	    }
	    set {
	      _Timeout = value;
	      SetValue("Timeout", value);
	    }
	  }
	  [Category("Remote Connection")]
	  [Description("The URL for the Remote Connector. For example, http://localhost:8166.")]
	  [DisplayName("URL")]
	  [RefreshProperties(RefreshProperties.All)]
	  [DefaultValue("")]
	  public string URL {
	    get {
	      return _URL;
	    }
	    set {
	      _URL = value;
	      SetValue("URL", value);
	    }
	  }
	  [RefreshProperties(RefreshProperties.All)]
	  [DisplayName("User")]
	  [Category("Remote Connection")]
	  [DefaultValue("")]
	  [Description("A username for the Remote Connector connection (if required by the Remote Connector).")]
	  public string User {
	    get {
	      return _User;
	    }
	    set {
	      _User = value;
	      SetValue("User", value);
	    }
	  }
	  /// <summary>
	  /// The name with whitespace removed is 'userds'. TryGetValue and TrySetValue compare whole
	  /// strings, so it never collides with 'user' for the User option.
	  /// </summary>
	  [DefaultValue(false)]
	  [DisplayName("Use RDS")]
	  [RefreshProperties(RefreshProperties.All)]
	  [Category("")]
	  [Description("Whether the provider will connect using Remote Data Sharing (RDS). Cannot be used together with the Remote Connector.")]
	  public bool UseRDS {
	    get {
	      return _UseRDS;
	    }
	    set {
	      _UseRDS = value;
	      SetValue("Use RDS", value);
	    }
	  }
	  [Category("Logging")]
	  [DisplayName("Verbosity")]
	  [RefreshProperties(RefreshProperties.All)]
	  [DefaultValue("1")]
	  [Description("The verbosity level that determines the amount of detail included in the log file.")]
	  public string Verbosity {
	    get {
	      return _Verbosity;
	    }
	    set {
	      _Verbosity = value;
	      SetValue("Verbosity", value);
	    }
	  }

	  /// <summary>
	  /// Both accessors go through the keyword dispatch, so 'Application Name', 'applicationname'
	  /// and 'APPLICATION  NAME' reach the same option. A key that matches nothing throws rather
	  /// than returning null.
	  /// </summary>
	  public override object this[string key]
	  {
	    get
	    {
	      object objValue = null;
	      if (TryGetValue(key, out objValue))
	      {
		return objValue;
	      }
	      // The getter never looks in UndocumentedProperties. Reading an extra option that
	      // TrySetValue accepted earlier still throws here.
	      throw InvalidKeyword(key);
	    }
	    set
	    {
	      // A write with an accepted extra name succeeds without touching the base dictionary,
	      // because TrySetValue stores it in the side dictionary and returns true.
	      if (!TrySetValue(key, value))
	      {
		throw InvalidKeyword(key);
	      }
	    }
	  }


	  /// <summary>
	  /// This resets the backing fields to the same values as the DefaultValue attributes. It
	  /// assigns the fields directly and empties the base dictionary, writing no entries to it.
	  /// </summary>
	  public override void Clear()
	  {
	    base.Clear();
	    // These literals must match each property's DefaultValue attribute and the resets in
	    // Remove, for example Pagesize '500', Timeout '60' and Verbosity '1'.
	    _ApplicationName = "CData QuickBooks Connector";
	    _AutoCache = false;
	    _CacheConnection = "";
	    _CacheLocation = "";
	    _CacheMetadata = false;
	    _CacheProvider = "";
	    _CompanyFile = "";
	    _CustomFieldMode = "XML";
	    _DelayAfterClose = "";
	    _FirewallPassword = "";
	    _FirewallPort = "";
	    _FirewallServer = "";
	    _FirewallType = "NONE";
	    _FirewallUser = "";
	    _IncludeLineItems = false;
	    _IncludeLinkedTxns = false;
	    _Location = "";
	    _Logfile = "";
	    _MaxLogFileSize = "";
	    _Offline = false;
	    _Other = "";
	    _Pagesize = "500";
	    _Password = "";
	    _ProxyAuthScheme = "BASIC";
	    _ProxyAutoDetect = true;
	    _ProxyPassword = "";
	    _ProxyPort = "80";
	    _ProxyServer = "";
	    _ProxySSLType = "AUTO";
	    _ProxyUser = "";
	    _PseudoColumns = "";
	    _QBXMLVersion = "QBDEFAULT";
	    _QueryCache = "";
	    _Readonly = false;
	    _RTK = "";
	    _SSLAcceptServerCert = "";
	    _SSLServerCert = "";
	    _SupportEnhancedSQL = true;
	    _Tables = "";
	    _Timeout = "60";
	    _URL = "";
	    _User = "";
	    _UseRDS = false;
	    _Verbosity = "1";
	    // Only the dictionary of extra values is dropped. The cached list of accepted extra names
	    // in _providerUndocumentedPropertyList survives Clear.
	    _undocumentedProperties = null;
	  }

	  /// <summary>
	  /// Returns the 44 declared display names whether or not they have base entries, and never the
	  /// extra names. After the first call, the same collection instance is returned each time.
	  /// </summary>
	  public override ICollection Keys
	  {
	    get
	    {
	      if (_validKeyWords == null)
	        _validKeyWords = new ReadOnlyCollection<string>(
	          new string[] { "Application Name","Auto Cache","Cache Connection","Cache Location","Cache Metadata","Cache Provider","Company File","Custom Field Mode","Delay After Close","Firewall Password","Firewall Port","Firewall Server","Firewall Type","Firewall User","Include Line Items","Include Linked Txns","Location","Logfile","Max Log File Size","Offline","Other","Pagesize","Password","Proxy Auth Scheme","Proxy Auto Detect","Proxy Password","Proxy Port","Proxy Server","Proxy SSL Type","Proxy User","Pseudo Columns","QBXML Version","Query Cache","Readonly","RTK","SSL Accept Server Cert","SSL Server Cert","Support Enhanced SQL","Tables","Timeout","URL","User","Use RDS","Verbosity" });

	      return _validKeyWords;
	    }
	  }

	  /// <summary>
	  /// Matches the key only against spaced display names and does not delete whitespace the way
	  /// TryGetValue does, so 'AutoCache' returns false while 'auto cache' works. After a name
	  /// match, base.Remove must also find an entry. If the option was not set since the last
	  /// Clear, the other branches fail too, the field keeps its value and false is returned.
	  /// </summary>
	  public override bool Remove(string key)
	  {
	    if (_comparer.Compare(key, "Application Name") == 0 && base.Remove(key))
	    {
	      // Each successful branch resets its field to the value Clear uses, so once the entry is
	      // gone the getter reports the default.
	      _ApplicationName = "CData QuickBooks Connector";
	      return true;
	    }
	    else if (_comparer.Compare(key, "Auto Cache") == 0 && base.Remove(key))
	    {
	      _AutoCache = false;
	      return true;
	    }
	    else if (_comparer.Compare(key, "Cache Connection") == 0 && base.Remove(key))
	    {
	      _CacheConnection = "";
	      return true;
	    }
	    else if (_comparer.Compare(key, "Cache Location") == 0 && base.Remove(key))
	    {
	      _CacheLocation = "";
	      return true;
	    }
	    else if (_comparer.Compare(key, "Cache Metadata") == 0 && base.Remove(key))
	    {
	      _CacheMetadata = false;
	      return true;
	    }
	    else if (_comparer.Compare(key, "Cache Provider") == 0 && base.Remove(key))
	    {
	      _CacheProvider = "";
	      return true;
	    }
	    else if (_comparer.Compare(key, "Company File") == 0 && base.Remove(key))
	    {
	      _CompanyFile = "";
	      return true;
	    }
	    else if (_comparer.Compare(key, "Custom Field Mode") == 0 && base.Remove(key))
	    {
	      _CustomFieldMode = "XML";
	      return true;
	    }
	    else if (_comparer.Compare(key, "Delay After Close") == 0 && base.Remove(key))
	    {
	      _DelayAfterClose = "";
	      return true;
	    }
	    else if (_comparer.Compare(key, "Firewall Password") == 0 && base.Remove(key))
	    {
	      _FirewallPassword = "";
	      return true;
	    }
	    else if (_comparer.Compare(key, "Firewall Port") == 0 && base.Remove(key))
	    {
	      _FirewallPort = "";
	      return true;
	    }
	    else if (_comparer.Compare(key, "Firewall Server") == 0 && base.Remove(key))
	    {
	      _FirewallServer = "";
	      return true;
	    }
	    else if (_comparer.Compare(key, "Firewall Type") == 0 && base.Remove(key))
	    {
	      _FirewallType = "NONE";
	      return true;
	    }
	    else if (_comparer.Compare(key, "Firewall User") == 0 && base.Remove(key))
	    {
	      _FirewallUser = "";
	      return true;
	    }
	    else if (_comparer.Compare(key, "Include Line Items") == 0 && base.Remove(key))
	    {
	      _IncludeLineItems = false;
	      return true;
	    }
	    else if (_comparer.Compare(key, "Include Linked Txns") == 0 && base.Remove(key))
	    {
	      _IncludeLinkedTxns = false;
	      return true;
	    }
	    else if (_comparer.Compare(key, "Location") == 0 && base.Remove(key))
	    {
	      _Location = "";
	      return true;
	    }
	    else if (_comparer.Compare(key, "Logfile") == 0 && base.Remove(key))
	    {
	      _Logfile = "";
	      return true;
	    }
	    else if (_comparer.Compare(key, "Max Log File Size") == 0 && base.Remove(key))
	    {
	      _MaxLogFileSize = "";
	      return true;
	    }
	    else if (_comparer.Compare(key, "Offline") == 0 && base.Remove(key))
	    {
	      _Offline = false;
	      return true;
	    }
	    else if (_comparer.Compare(key, "Other") == 0 && base.Remove(key))
	    {
	      _Other = "";
	      return true;
	    }
	    else if (_comparer.Compare(key, "Pagesize") == 0 && base.Remove(key))
	    {
	      _Pagesize = "500";
	      return true;
	    }
	    else if (_comparer.Compare(key, "Password") == 0 && base.Remove(key))
	    {
	      _Password = "";
	      return true;
	    }
	    else if (_comparer.Compare(key, "Proxy Auth Scheme") == 0 && base.Remove(key))
	    {
	      _ProxyAuthScheme = "BASIC";
	      return true;
	    }
	    else if (_comparer.Compare(key, "Proxy Auto Detect") == 0 && base.Remove(key))
	    {
	      _ProxyAutoDetect = true;
	      return true;
	    }
	    else if (_comparer.Compare(key, "Proxy Password") == 0 && base.Remove(key))
	    {
	      _ProxyPassword = "";
	      return true;
	    }
	    else if (_comparer.Compare(key, "Proxy Port") == 0 && base.Remove(key))
	    {
	      _ProxyPort = "80";
	      return true;
	    }
	    else if (_comparer.Compare(key, "Proxy Server") == 0 && base.Remove(key))
	    {
	      _ProxyServer = "";
	      return true;
	    }
	    else if (_comparer.Compare(key, "Proxy SSL Type") == 0 && base.Remove(key))
	    {
	      _ProxySSLType = "AUTO";
	      return true;
	    }
	    else if (_comparer.Compare(key, "Proxy User") == 0 && base.Remove(key))
	    {
	      _ProxyUser = "";
	      return true;
	    }
	    else if (_comparer.Compare(key, "Pseudo Columns") == 0 && base.Remove(key))
	    {
	      _PseudoColumns = "";
	      return true;
	    }
	    else if (_comparer.Compare(key, "QBXML Version") == 0 && base.Remove(key))
	    {
	      _QBXMLVersion = "QBDEFAULT";
	      return true;
	    }
	    else if (_comparer.Compare(key, "Query Cache") == 0 && base.Remove(key))
	    {
	      _QueryCache = "";
	      return true;
	    }
	    else if (_comparer.Compare(key, "Readonly") == 0 && base.Remove(key))
	    {
	      _Readonly = false;
	      return true;
	    }
	    else if (_comparer.Compare(key, "RTK") == 0 && base.Remove(key))
	    {
	      _RTK = "";
	      return true;
	    }
	    else if (_comparer.Compare(key, "SSL Accept Server Cert") == 0 && base.Remove(key))
	    {
	      _SSLAcceptServerCert = "";
	      return true;
	    }
	    else if (_comparer.Compare(key, "SSL Server Cert") == 0 && base.Remove(key))
	    {
	      _SSLServerCert = "";
	      return true;
	    }
	    else if (_comparer.Compare(key, "Support Enhanced SQL") == 0 && base.Remove(key))
	    {
	      _SupportEnhancedSQL = true;
	      return true;
	    }
	    else if (_comparer.Compare(key, "Tables") == 0 && base.Remove(key))
	    {
	      _Tables = "";
	      return true;
	    }
	    else if (_comparer.Compare(key, "Timeout") == 0 && base.Remove(key))
	    {
	      _Timeout = "60";
	      return true;
	    }
	    else if (_comparer.Compare(key, "URL") == 0 && base.Remove(key))
	    {
	      _URL = "";
	      return true;
	    }
	    else if (_comparer.Compare(key, "User") == 0 && base.Remove(key))
	    {
	      _User = "";
	      return true;
	    }
	    else if (_comparer.Compare(key, "Use RDS") == 0 && base.Remove(key))
	    {
	      _UseRDS = false;
	      return true;
	    }
	    else if (_comparer.Compare(key, "Verbosity") == 0 && base.Remove(key))
	    {
	      _Verbosity = "1";
	      return true;
	    }

	    // Reached for unknown keys, for extra names (their side-dictionary entries stay in place)
	    // and for declared options with no base entry.
	    return false;
	  }

	  /// <summary>
	  /// Only builds the exception; the caller decides whether to throw it, and the indexer does so
	  /// for both reads and writes.
	  /// </summary>
	  private Exception InvalidKeyword(string keyword)
	  {
	    return new ArgumentException(QuickBooksConnector.MessageFormatter.Format("Keyword not supported: '{0}'", keyword));
	  }

	  /// <summary>
	  /// Writes through the base indexer rather than this class's override, so no keyword dispatch
	  /// or call back into the property setters happens. Convert.ToString turns true into 'True'
	  /// and a null string into an empty string.
	  /// </summary>
	  private void SetValue(string key, object value) {
	    base[key] = Convert.ToString(value);
	  }

	  /// <summary>
	  /// Deletes all whitespace from the key, then compares the result case-insensitively with each
	  /// lowercase option name in turn. Example: 'Proxy SSL Type' becomes 'ProxySSLType', which
	  /// equals 'proxyssltype' ignoring case. The value comes from the property getter, so boolean
	  /// options return a boxed bool, not the 'True' text held in the base dictionary.
	  /// </summary>
	  public override bool TryGetValue(string key, out object value)
	  {
	    // A null key makes Regex.Replace throw ArgumentNullException before any comparison. The
	    // \s+ pattern also removes tabs and line breaks inside the name.
	    key = Regex.Replace(key, @"\s+", string.Empty);
	    // value stays null whenever false is returned, including for extra names that TrySetValue
	    // stored earlier.
	    value = null;
	    if (_comparer.Compare(key, "applicationname") == 0)
	    {
	      value = ApplicationName;
	    }
	    else if (_comparer.Compare(key, "autocache") == 0)
	    {
	      value = AutoCache;
	    }
	    else if (_comparer.Compare(key, "cacheconnection") == 0)
	    {
	      value = CacheConnection;
	    }
	    else if (_comparer.Compare(key, "cachelocation") == 0)
	    {
	      value = CacheLocation;
	    }
	    else if (_comparer.Compare(key, "cachemetadata") == 0)
	    {
	      value = CacheMetadata;
	    }
	    else if (_comparer.Compare(key, "cacheprovider") == 0)
	    {
	      value = CacheProvider;
	    }
	    else if (_comparer.Compare(key, "companyfile") == 0)
	    {
	      value = CompanyFile;
	    }
	    else if (_comparer.Compare(key, "customfieldmode") == 0)
	    {
	      value = CustomFieldMode;
	    }
	    else if (_comparer.Compare(key, "delayafterclose") == 0)
	    {
	      value = DelayAfterClose;
	    }
	    else if (_comparer.Compare(key, "firewallpassword") == 0)
	    {
	      value = FirewallPassword;
	    }
	    else if (_comparer.Compare(key, "firewallport") == 0)
	    {
	      value = FirewallPort;
	    }
	    else if (_comparer.Compare(key, "firewallserver") == 0)
	    {
	      value = FirewallServer;
	    }
	    else if (_comparer.Compare(key, "firewalltype") == 0)
	    {
	      value = FirewallType;
	    }
	    else if (_comparer.Compare(key, "firewalluser") == 0)
	    {
	      value = FirewallUser;
	    }
	    else if (_comparer.Compare(key, "includelineitems") == 0)
	    {
	      value = IncludeLineItems;
	    }
	    else if (_comparer.Compare(key, "includelinkedtxns") == 0)
	    {
	      value = IncludeLinkedTxns;
	    }
	    else if (_comparer.Compare(key, "location") == 0)
	    {
	      value = Location;
	    }
	    else if (_comparer.Compare(key, "logfile") == 0)
	    {
	      value = Logfile;
	    }
	    else if (_comparer.Compare(key, "maxlogfilesize") == 0)
	    {
	      value = MaxLogFileSize;
	    }
	    else if (_comparer.Compare(key, "offline") == 0)
	    {
	      value = Offline;
	    }
	    else if (_comparer.Compare(key, "other") == 0)
	    {
	      value = Other;
	    }
	    else if (_comparer.Compare(key, "pagesize") == 0)
	    {
	      value = Pagesize;
	    }
	    else if (_comparer.Compare(key, "password") == 0)
	    {
	      value = Password;
	    }
	    else if (_comparer.Compare(key, "proxyauthscheme") == 0)
	    {
	      value = ProxyAuthScheme;
	    }
	    else if (_comparer.Compare(key, "proxyautodetect") == 0)
	    {
	      value = ProxyAutoDetect;
	    }
	    else if (_comparer.Compare(key, "proxypassword") == 0)
	    {
	      value = ProxyPassword;
	    }
	    else if (_comparer.Compare(key, "proxyport") == 0)
	    {
	      value = ProxyPort;
	    }
	    else if (_comparer.Compare(key, "proxyserver") == 0)
	    {
	      value = ProxyServer;
	    }
	    else if (_comparer.Compare(key, "proxyssltype") == 0)
	    {
	      value = ProxySSLType;
	    }
	    else if (_comparer.Compare(key, "proxyuser") == 0)
	    {
	      value = ProxyUser;
	    }
	    else if (_comparer.Compare(key, "pseudocolumns") == 0)
	    {
	      value = PseudoColumns;
	    }
	    else if (_comparer.Compare(key, "qbxmlversion") == 0)
	    {
	      value = QBXMLVersion;
	    }
	    else if (_comparer.Compare(key, "querycache") == 0)
	    {
	      value = QueryCache;
	    }
	    else if (_comparer.Compare(key, "readonly") == 0)
	    {
	      value = Readonly;
	    }
	    else if (_comparer.Compare(key, "rtk") == 0)
	    {
	      value = RTK;
	    }
	    else if (_comparer.Compare(key, "sslacceptservercert") == 0)
	    {
	      value = SSLAcceptServerCert;
	    }
	    else if (_comparer.Compare(key, "sslservercert") == 0)
	    {
	      value = SSLServerCert;
	    }
	    else if (_comparer.Compare(key, "supportenhancedsql") == 0)
	    {
	      value = SupportEnhancedSQL;
	    }
	    else if (_comparer.Compare(key, "tables") == 0)
	    {
	      value = Tables;
	    }
	    else if (_comparer.Compare(key, "timeout") == 0)
	    {
	      value = Timeout;
	    }
	    else if (_comparer.Compare(key, "url") == 0)
	    {
	      value = URL;
	    }
	    else if (_comparer.Compare(key, "user") == 0)
	    {
	      value = User;
	    }
	    else if (_comparer.Compare(key, "userds") == 0)
	    {
	      value = UseRDS;
	    }
	    else if (_comparer.Compare(key, "verbosity") == 0)
	    {
	      value = Verbosity;
	    }
	    else
	    {
	      return false;
	    }
	    return true;
	  }

	  /// <summary>
	  /// Created on first access, so an instance that never sees an extra option holds no
	  /// dictionary, and the first access after Clear creates a new empty one. Its keys are always
	  /// lowercase, because TrySetValue stores only names that exactly matched the lowercase list.
	  /// </summary>
	  internal Dictionary<string, string> UndocumentedProperties
	  {
	    get
	    {
	      if (_undocumentedProperties == null)
	      {
		_undocumentedProperties = new Dictionary<string, string>();
	      }
	      return _undocumentedProperties;
	    }
	  }

	  /// <summary>
	  /// Built once from the default names plus any comma-separated names from the configuration
	  /// option. Each configured name is lowercased and has its whitespace removed, so it has the
	  /// form TrySetValue compares. Example: a configured ' Cache Command Timeout ' becomes
	  /// 'cachecommandtimeout'.
	  /// </summary>
	  List<string> ProviderUndocumentedPropertyList {
	    get {
	      if(_providerUndocumentedPropertyList == null) {
		// GetDefaultUndocumentedPropertyList returns a fresh list, so the configured names
		// appended below change only this instance's list.
		_providerUndocumentedPropertyList = GetDefaultUndocumentedPropertyList();
		string userUndocumentedProperties = QuickBooksConnector.ConfigurationStore.Instance.GetConfigAsString(global::CData.Sql.DbOptions.UndocumentedProperties);
		// With no configured value, only the default names are accepted. A configured name that
		// repeats a default is appended again, which does not change what Contains finds.
		if (!string.IsNullOrEmpty(userUndocumentedProperties)) {
		    string[] undocumentedPropertyArray = QuickBooksConnector.StringHelpers.Split(userUndocumentedProperties, true, ",");
		    for (int i = 0; i < undocumentedPropertyArray.Length; i++) {
			string key = undocumentedPropertyArray[i];
			key = Regex.Replace(key.ToLower(), @"\s+", string.Empty);
			_providerUndocumentedPropertyList.Add(key);
		    }
		}
	      }
	      return _providerUndocumentedPropertyList;
	    }
	  }

	  /// <summary>
	  /// Returns a new list on each call. 'logfile', 'timeout' and 'verbosity' are in it, but
	  /// TrySetValue matches them to typed branches first, so for those names the entry has no
	  /// effect.
	  /// </summary>
	  static List<string> GetDefaultUndocumentedPropertyList() {
	    return new List<string>(new string[] { "allowreadonlycolumnsinupdate","cachecommandtimeout","cachetransactionsize","clientculture","culture","defaultcolumnsize","enablemultiplesyncs","executestoredprocforschema","ignoretypes","initiateoauth","logfile","maxlogsize","maxprecision","oauthsettingslocation","preloaddatalocation","replaceinvaliddateswithnull","replicateignoredeletederrors","replicateinterval","replicatestartdate","schemacacheduration","supportaccesslinkedmode","timeout","verbosity" });
	  }

	  /// <summary>
	  /// Uses the same whitespace removal and case-insensitive chain as TryGetValue but assigns
	  /// through the property setters, so each match updates both the field and the base entry.
	  /// String options take Convert.ToString(value) and boolean ones Convert.ToBoolean(value):
	  /// 'true' or 'FALSE' parse, and null gives false. Text such as '1' or 'yes' throws
	  /// FormatException instead of returning false.
	  /// </summary>
	  private bool TrySetValue(string key, object value) {
	    key = Regex.Replace(key, @"\s+", string.Empty);
	    if (_comparer.Compare(key, "applicationname") == 0)
	    {
	      ApplicationName = Convert.ToString(value);
	    }
	    else if (_comparer.Compare(key, "autocache") == 0)
	    {
	      // Example: 'Auto Cache=TRUE' in a connection string arrives as the string 'TRUE', parses
	      // to true, and SetValue stores it back as 'True'.
	      AutoCache = Convert.ToBoolean(value);
	    }
	    else if (_comparer.Compare(key, "cacheconnection") == 0)
	    {
	      CacheConnection = Convert.ToString(value);
	    }
	    else if (_comparer.Compare(key, "cachelocation") == 0)
	    {
	      CacheLocation = Convert.ToString(value);
	    }
	    else if (_comparer.Compare(key, "cachemetadata") == 0)
	    {
	      CacheMetadata = Convert.ToBoolean(value);
	    }
	    else if (_comparer.Compare(key, "cacheprovider") == 0)
	    {
	      CacheProvider = Convert.ToString(value);
	    }
	    else if (_comparer.Compare(key, "companyfile") == 0)
	    {
	      CompanyFile = Convert.ToString(value);
	    }
	    else if (_comparer.Compare(key, "customfieldmode") == 0)
	    {
	      CustomFieldMode = Convert.ToString(value);
	    }
	    else if (_comparer.Compare(key, "delayafterclose") == 0)
	    {
	      DelayAfterClose = Convert.ToString(value);
	    }
	    else if (_comparer.Compare(key, "firewallpassword") == 0)
	    {
	      FirewallPassword = Convert.ToString(value);
	    }
	    else if (_comparer.Compare(key, "firewallport") == 0)
	    {
	      FirewallPort = Convert.ToString(value);
	    }
	    else if (_comparer.Compare(key, "firewallserver") == 0)
	    {
	      FirewallServer = Convert.ToString(value);
	    }
	    else if (_comparer.Compare(key, "firewalltype") == 0)
	    {
	      FirewallType = Convert.ToString(value);
	    }
	    else if (_comparer.Compare(key, "firewalluser") == 0)
	    {
	      FirewallUser = Convert.ToString(value);
	    }
	    else if (_comparer.Compare(key, "includelineitems") == 0)
	    {
	      IncludeLineItems = Convert.ToBoolean(value);
	    }
	    else if (_comparer.Compare(key, "includelinkedtxns") == 0)
	    {
	      IncludeLinkedTxns = Convert.ToBoolean(value);
	    }
	    else if (_comparer.Compare(key, "location") == 0)
	    {
	      Location = Convert.ToString(value);
	    }
	    else if (_comparer.Compare(key, "logfile") == 0)
	    {
	      Logfile = Convert.ToString(value);
	    }
	    else if (_comparer.Compare(key, "maxlogfilesize") == 0)
	    {
	      MaxLogFileSize = Convert.ToString(value);
	    }
	    else if (_comparer.Compare(key, "offline") == 0)
	    {
	      Offline = Convert.ToBoolean(value);
	    }
	    else if (_comparer.Compare(key, "other") == 0)
	    {
	      Other = Convert.ToString(value);
	    }
	    else if (_comparer.Compare(key, "pagesize") == 0)
	    {
	      Pagesize = Convert.ToString(value);
	    }
	    else if (_comparer.Compare(key, "password") == 0)
	    {
	      Password = Convert.ToString(value);
	    }
	    else if (_comparer.Compare(key, "proxyauthscheme") == 0)
	    {
	      ProxyAuthScheme = Convert.ToString(value);
	    }
	    else if (_comparer.Compare(key, "proxyautodetect") == 0)
	    {
	      ProxyAutoDetect = Convert.ToBoolean(value);
	    }
	    else if (_comparer.Compare(key, "proxypassword") == 0)
	    {
	      ProxyPassword = Convert.ToString(value);
	    }
	    else if (_comparer.Compare(key, "proxyport") == 0)
	    {
	      ProxyPort = Convert.ToString(value);
	    }
	    else if (_comparer.Compare(key, "proxyserver") == 0)
	    {
	      ProxyServer = Convert.ToString(value);
	    }
	    else if (_comparer.Compare(key, "proxyssltype") == 0)
	    {
	      ProxySSLType = Convert.ToString(value);
	    }
	    else if (_comparer.Compare(key, "proxyuser") == 0)
	    {
	      ProxyUser = Convert.ToString(value);
	    }
	    else if (_comparer.Compare(key, "pseudocolumns") == 0)
	    {
	      PseudoColumns = Convert.ToString(value);
	    }
	    else if (_comparer.Compare(key, "qbxmlversion") == 0)
	    {
	      QBXMLVersion = Convert.ToString(value);
	    }
	    else if (_comparer.Compare(key, "querycache") == 0)
	    {
	      QueryCache = Convert.ToString(value);
	    }
	    else if (_comparer.Compare(key, "readonly") == 0)
	    {
	      Readonly = Convert.ToBoolean(value);
	    }
	    else if (_comparer.Compare(key, "rtk") == 0)
	    {
	      RTK = Convert.ToString(value);
	    }
	    else if (_comparer.Compare(key, "sslacceptservercert") == 0)
	    {
	      SSLAcceptServerCert = Convert.ToString(value);
	    }
	    else if (_comparer.Compare(key, "sslservercert") == 0)
	    {
	      SSLServerCert = Convert.ToString(value);
	    }
	    else if (_comparer.Compare(key, "supportenhancedsql") == 0)
	    {
	      SupportEnhancedSQL = Convert.ToBoolean(value);
	    }
	    else if (_comparer.Compare(key, "tables") == 0)
	    {
	      Tables = Convert.ToString(value);
	    }
	    else if (_comparer.Compare(key, "timeout") == 0)
	    {
	      Timeout = Convert.ToString(value);
	    }
	    else if (_comparer.Compare(key, "url") == 0)
	    {
	      URL = Convert.ToString(value);
	    }
	    else if (_comparer.Compare(key, "user") == 0)
	    {
	      User = Convert.ToString(value);
	    }
	    else if (_comparer.Compare(key, "userds") == 0)
	    {
	      UseRDS = Convert.ToBoolean(value);
	    }
	    else if (_comparer.Compare(key, "verbosity") == 0)
	    {
	      Verbosity = Convert.ToString(value);
	    }
	    else if (ProviderUndocumentedPropertyList.Contains(key)) {
	      // A later assignment of the same option replaces the earlier value. The value is kept
	      // only in this dictionary and does not appear in ConnectionString.
	      UndocumentedProperties[key] = Convert.ToString(value);
	    }
	    else
	    {
	      // Unknown keys return false, so the indexer throws. An extra name written in another
	      // case, such as 'CacheCommandTimeout', also ends here, because List.Contains compares
	      // case-sensitively against lowercase entries.
	      return false;
	    }
	    return true;
	  }
	}
}

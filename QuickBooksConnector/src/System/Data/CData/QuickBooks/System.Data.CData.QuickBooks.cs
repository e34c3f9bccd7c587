/*
 * Supports connection setup and data access for the provider. A type converter and a property
 * sorter shape how connection properties appear in a property grid. File and folder editors fill
 * path properties. A transaction object tracks whether it is still pending and passes commit or
 * rollback to its connection. A license context finds a serialized license table in assembly
 * resources or in the application's license file, loads it once, and looks up keys by type name. A
 * data adapter holds four commands and takes its connection from the first of them that has one.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Resources;
using System.Reflection;
using System.ComponentModel;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Security;
using System.Windows.Forms;
using System.Globalization;
using System.Windows.Forms.Design;
using System.Transactions;
using System.Xml.Schema;
using System.Runtime;
using System.Threading;

namespace System.Data.CData.QuickBooks {
  /// <summary>
  /// Allows conversion in both directions for every type, but both conversions only pass the value
  /// through as a string.
  /// </summary>
  public class QuickBooksConnectionStringBuilderConverter : TypeConverter {
    public override bool CanConvertTo(ITypeDescriptorContext context, Type destType) {
      return true;
    }
    public override bool CanConvertFrom(ITypeDescriptorContext context, Type srcType) {
      return true;
    }
    /// <summary>
    /// Because of `as`, a value that is not a string becomes null rather than text; for example,
    /// the int 5 converts to null, not "5".
    /// </summary>
    public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType) {
      return value as string;
    }
    public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value) {
      return value as string;
    }
    public override bool GetStandardValuesSupported(ITypeDescriptorContext context) {
      return true;
    }
    /// <summary>
    /// Requires a non-null context, since the candidate list is read from the
    /// CandidateValueAttribute on context.PropertyDescriptor. Without that attribute, the base
    /// converter's values are used.
    /// </summary>
    public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) {
      System.Data.CData.QuickBooks.CandidateValueAttribute attr = (System.Data.CData.QuickBooks.CandidateValueAttribute)context.PropertyDescriptor.Attributes[typeof(System.Data.CData.QuickBooks.CandidateValueAttribute)];
      if (attr != null) {
        string attrValue = attr.Value;
        // The list is split only on commas and spaces are kept, so "A,B,C" gives three entries,
        // while "A, B" gives "A" and " B".
        return new StandardValuesCollection(attrValue.Split(new char[] { ',' }));
      }
      return base.GetStandardValues(context);
    }
  }
  public class QuickBooksConnectionStringBuilderPropertySorter : ExpandableObjectConverter {
    public override bool GetPropertiesSupported(ITypeDescriptorContext context) {
      return true;
    }
    public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
    {
      PropertyDescriptorCollection propertyDescriptorCollection = TypeDescriptor.GetProperties(value, attributes);
      // Finds the hosting grid through the editor service's parent control. If that grid is set to
      // alphabetical order, its normal ordering is kept.
      Control serviceControl = context.GetService(typeof(IWindowsFormsEditorService)) as Control;
      if (serviceControl != null && serviceControl.Parent is PropertyGrid) {
        if (((PropertyGrid)serviceControl.Parent).PropertySort == PropertySort.Alphabetical) {
          return propertyDescriptorCollection;
        }
      }

      // PropertyDescriptorCollection.Sort puts the listed names first, in this order, and then
      // adds any other properties in alphabetical order. Names that match no property are ignored.
      PropertyDescriptorCollection templateInSequence = (PropertyDescriptorCollection)propertyDescriptorCollection.Sort(new string[] {"DelayAfterClose","IncludeLineItems","IncludeLinkedTxns","QBXMLVersion","SSLAcceptServerCert","Timeout","UseRDS","CustomFieldMode","Other","Pagesize","PseudoColumns","Readonly","RTK","SSLServerCert","SupportEnhancedSQL","CompanyFile","ApplicationName","AutoCache","CacheConnection","CacheLocation","CacheMetadata","CacheProvider","Offline","QueryCache","FirewallPassword","FirewallPort","FirewallServer","FirewallType","FirewallUser","Logfile","MaxLogFileSize","Verbosity","ProxyAuthScheme","ProxyAutoDetect","ProxyPassword","ProxyPort","ProxyServer","ProxySSLType","ProxyUser","User","Password","URL","Location","Tables"});
      return templateInSequence;
    }
  }
  /// <summary>
  /// Modal editor that fills a property with a file path chosen in the open-file dialog.
  /// </summary>
  public class FileSelector : UITypeEditor {
    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
      return UITypeEditorEditStyle.Modal;
    }
    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
      OpenFileDialog fileSelectorDialog = new OpenFileDialog();
      // Turning off the existence check lets the user enter a path to a file that does not exist
      // yet.
      fileSelectorDialog.CheckFileExists = false;
      DialogResult dialogResult = fileSelectorDialog.ShowDialog();
      if(dialogResult == DialogResult.OK) {
        return fileSelectorDialog.FileName;
      }
      // If the dialog is cancelled or closed, the existing value is returned unchanged.
      return value;
   }
  }
  /// <summary>
  /// Modal editor that fills a property with a folder path. As with the file editor, cancelling
  /// keeps the previous value.
  /// </summary>
  public class FolderSelector : UITypeEditor {
    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
      return UITypeEditorEditStyle.Modal;
    }
    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
      FolderBrowserDialog folderSelectorDialog = new FolderBrowserDialog();
      DialogResult dialogResult = folderSelectorDialog.ShowDialog();
      if(dialogResult == DialogResult.OK) {
        return folderSelectorDialog.SelectedPath;
      }
      return value;
   }
  }
  /// <summary>
  /// Holds the comma-separated candidate list that the connection string converter splits into
  /// standard values. Only one is allowed per property.
  /// </summary>
  [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
  public sealed class CandidateValueAttribute : Attribute {
    private string _value;

    public string Value {
      get { return _value; }
    }

    public CandidateValueAttribute(string value) {
      _value = value;
    }
  }
  /// <summary>
  /// Marks a property with one integer, set through named-argument syntax such as NamedInt = 2.
  /// </summary>
  [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
  public sealed class MyBrowsableAttribute : Attribute
  {
    private int namedInt;
    public MyBrowsableAttribute() {

    }
    public int NamedInt {
      get { return namedInt; }
      set { namedInt = value; }
    }
  }
  /// <summary>
  /// Tracks one pending transaction through the open flag. Exactly one Commit or Rollback succeeds;
  /// any later call throws.
  /// </summary>
  public class QuickBooksTransaction: DbTransaction
	{
    private QuickBooksConnection connection;
    private bool open;
    private IsolationLevel isolationLevel;

    /// <summary>
    /// When no isolation level is given, ReadCommitted is used.
    /// </summary>
    public QuickBooksTransaction(QuickBooksConnection connection) : this(connection, IsolationLevel.ReadCommitted) {}

    public QuickBooksTransaction(QuickBooksConnection connection, IsolationLevel isolationLevel) {
      this.connection = connection;
      this.open = true;
      this.isolationLevel = isolationLevel;
    }

    public override IsolationLevel IsolationLevel
    {
      get { return isolationLevel; }
    }

    /// <summary>
    /// A second Commit, or a Commit after Rollback, throws because open is already false. With a
    /// null connection, the call only closes the transaction.
    /// </summary>
    public override void Commit() {
      if (open == false) {
        throw new InvalidOperationException(QuickBooksConnector.MessageFormatter.F("Transaction has already been committed or is not pending"));
      }
      if (connection != null) {
        connection.CommitTransaction();
      }
      // The flag is cleared only after the connection call returns. If CommitTransaction throws,
      // the transaction stays pending, and Dispose will later try Rollback.
      open = false;
    }

    public override void Rollback() {
      if (open == false) {
        throw new InvalidOperationException(QuickBooksConnector.MessageFormatter.F("Transaction has already been committed or is not pending"));
      }
      if (connection != null) {
        connection.RollbackTransaction();
      }
      open = false;
    }

    protected override DbConnection DbConnection
    {
      get { return connection; }
    }

    public QuickBooksConnection Connection
    {
      get { return connection; }
    }

    /// <summary>
    /// If the transaction is disposed while still pending, it is rolled back. So a using block that
    /// ends without Commit undoes the work.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing) {
            if (open && null != this.Connection) {
                Rollback();
            }
        }
    }
  }
}

namespace QuickBooksConnector {
  /// <summary>
  /// License context that loads a serialized table of license keys on the first lookup and then
  /// serves every later lookup from that table.
  /// </summary>
  internal sealed class EmbeddedLicenseContext : System.ComponentModel.LicenseContext {
    /// <summary>
    /// Null means the search has not run yet. After the first GetSavedLicenseKey call it is never
    /// null, because an empty table is stored when nothing is found.
    /// </summary>
    internal System.Collections.Hashtable Licenses;
    public override string GetSavedLicenseKey(System.Type type, System.Reflection.Assembly resourceAssembly) {
      Uri licenseUri;
      // The whole search runs only while Licenses is null, so later calls skip straight to the
      // lookup.
      if (this.Licenses == null) {
        licenseUri = null;
        if (resourceAssembly == null) {
          // When no resource assembly is given, the application domain's license file path is read
          // and resolved against the application base.
          string licenseFile = System.AppDomain.CurrentDomain.SetupInformation.LicenseFile;
          // Unrestricted file access is asserted only while ApplicationBase is read; the finally
          // block reverts the assert even if that read throws.
          System.Security.Permissions.FileIOPermission permission = new System.Security.Permissions.FileIOPermission(System.Security.Permissions.PermissionState.Unrestricted);
          permission.Assert();
          string applicationBase;
          try {
            applicationBase = System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
          } finally {
            System.Security.CodeAccessPermission.RevertAssert();
          }
          if (licenseFile != null && applicationBase != null) {
            licenseUri = new Uri(new Uri(applicationBase), licenseFile);
          }
        }
        // The resource search runs only when there is no license file; it starts with the entry
        // assembly.
        if (licenseUri == (Uri)null && resourceAssembly == null) {
          resourceAssembly = System.Reflection.Assembly.GetEntryAssembly();
          if (resourceAssembly == null) {
            // If there is no entry assembly, every loaded assembly is scanned. Dynamic
            // AssemblyBuilder instances are skipped before their code base is read.
            System.Reflection.Assembly[] assemblies = System.AppDomain.CurrentDomain.GetAssemblies();
            for (int i1 = 0; i1 < assemblies.Length; i1++) {
              System.Reflection.Assembly candidate = assemblies[i1];
              if (candidate is System.Reflection.Emit.AssemblyBuilder) {
                continue;
              }
              // Both the resource name and the key come from the code base file name. For example,
              // C:\app\Tool.exe gives the resource "Tool.exe.licenses" and the key "TOOL.EXE".
              string fileName = new System.Uri(candidate.EscapedCodeBase, true).LocalPath;
              fileName = new System.IO.FileInfo(fileName).Name;
              System.IO.Stream stream = candidate.GetManifestResourceStream(fileName + ".licenses");
              if (stream == null) {
                stream = FindResourceStream(candidate, fileName + ".licenses");
              }
              if (stream != null) {
                LoadLicenses(stream, fileName.ToUpper(System.Globalization.CultureInfo.InvariantCulture), this);
                // The scan stops at the first assembly that has the resource, even if its key does
                // not match and Licenses stays null.
                break;
              }
            }
          } else {
            string fileName = new System.Uri(resourceAssembly.EscapedCodeBase, true).LocalPath;
            fileName = new System.IO.FileInfo(fileName).Name;
            string resourceName = fileName + ".licenses";
            // An exact resource name match is tried first; after that, a case-insensitive match in
            // invariant culture is used.
            System.IO.Stream stream = resourceAssembly.GetManifestResourceStream(resourceName);
            if (stream == null) {
              string matchedName = null;
              System.Globalization.CompareInfo compareInfo = System.Globalization.CultureInfo.InvariantCulture.CompareInfo;
              string[] names = resourceAssembly.GetManifestResourceNames();
              for (int i1 = 0; i1 < names.Length; i1++) {
                string name = names[i1];
                if (compareInfo.Compare(name, resourceName, System.Globalization.CompareOptions.IgnoreCase) == 0) {
                  matchedName = name;
                  break;
                }
              }
              if (matchedName != null) {
                stream = resourceAssembly.GetManifestResourceStream(matchedName);
              }
            }
            if (stream != null) {
              LoadLicenses(stream, fileName.ToUpper(System.Globalization.CultureInfo.InvariantCulture), this);
            }
          }
        }
        // The license file is read only if a file path was resolved and no table has been loaded
        // yet.
        if (licenseUri != (Uri)null && this.Licenses == null) {
          System.IO.Stream stream = OpenLicenseStream(licenseUri);
          if (stream != null) {
            string[] segments = licenseUri.Segments;
            string lastSegment = segments[segments.Length - 1];
            // The key is the last URI segment with only its final extension removed, so
            // ".../Tool.exe.licenses" gives "Tool.exe", which becomes "TOOL.EXE".
            string baseName = lastSegment.Substring(0, lastSegment.LastIndexOf("."));
            LoadLicenses(stream, baseName.ToUpper(System.Globalization.CultureInfo.InvariantCulture), this);
          }
        }
        if (this.Licenses == null) {
          // Storing an empty table here stops the search from running again. Later lookups then
          // return null.
          this.Licenses = new System.Collections.Hashtable();
        }
      }
      // Looks up the key by assembly-qualified type name; the Hashtable indexer returns null when
      // the name is missing.
      return (string)this.Licenses[type.AssemblyQualifiedName];
    }
    /// <summary>
    /// Returns the stream for the first resource whose name matches case-insensitively. If nothing
    /// matches, the original name is used, which yields the stream only if an exact match exists.
    /// </summary>
    private System.IO.Stream FindResourceStream(System.Reflection.Assembly assembly, string resourceName) {
      System.Globalization.CompareInfo compareInfo = System.Globalization.CultureInfo.InvariantCulture.CompareInfo;
      string[] names = assembly.GetManifestResourceNames();
      for (int i1 = 0; i1 < names.Length; i1++) {
        string name = names[i1];
        if (compareInfo.Compare(name, resourceName, System.Globalization.CompareOptions.IgnoreCase) == 0) {
          resourceName = name;
          break;
        }
      }
      return assembly.GetManifestResourceStream(resourceName);
    }
    /// <summary>
    /// Expects the stream to hold an object array with the key string first and a Hashtable second.
    /// Licenses is replaced only when the stored key equals cryptoKey; otherwise the context is
    /// left as it was.
    /// </summary>
    internal void LoadLicenses(System.IO.Stream stream, string cryptoKey, EmbeddedLicenseContext context) {
      System.Runtime.Serialization.IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
      // During deserialization the permitted permissions are limited to the serialization
      // formatter permission, and that permission is asserted. The finally block reverts both,
      // even if Deserialize throws.
      new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter).PermitOnly();
      new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter).Assert();
      object graph;
      try {
        graph = formatter.Deserialize(stream);
      } finally {
        System.Security.CodeAccessPermission.RevertAssert();
        System.Security.CodeAccessPermission.RevertPermitOnly();
      }
      if (graph is object[]) {
        object[] entries = (object[])graph;
        if (entries[0] is string && (string)entries[0] == cryptoKey) {
          context.Licenses = (System.Collections.Hashtable)entries[1];
        }
      }
    }
    /// <summary>
    /// Opens the license URI through WebClient, which also handles file: URIs. Any exception is
    /// caught and null is returned, and the caller then skips loading.
    /// </summary>
    private static System.IO.Stream OpenLicenseStream(Uri licenseUri) {
      System.IO.Stream stream = null;
      System.Security.PermissionSet permissions = new System.Security.PermissionSet(System.Security.Permissions.PermissionState.Unrestricted);
      permissions.Assert();
      try {
        stream = new System.Net.WebClient().OpenRead(licenseUri.ToString());
      } catch (System.Exception) {
      } finally {
        System.Security.CodeAccessPermission.RevertAssert();
      }
      return stream;
    }
  }
}
namespace System.Data.CData.QuickBooks {
  /// <summary>
  /// Event argument types returned by the adapter's CreateRowUpdating and CreateRowUpdated
  /// overrides; they only pass their arguments to the base constructors.
  /// </summary>
  internal sealed class TemplateRowUpdatingEventArgs : RowUpdatingEventArgs {
    public TemplateRowUpdatingEventArgs(DataRow row, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
        : base(row, command, statementType, tableMapping) {}
  }
  internal sealed class TemplateRowUpdatedEventArgs : RowUpdatedEventArgs {
    public TemplateRowUpdatedEventArgs(DataRow row, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
        : base(row, command, statementType, tableMapping) {}
  }

  [Designer("System.Data.CData.QuickBooks.QuickBooksDataAdapterDesigner, System.Data.CData.QuickBooks.Designer, Version=16.0.0.0, Culture=neutral, PublicKeyToken=cdc168f89cffe9cf")]
  [ToolboxItem("System.Data.CData.QuickBooks.QuickBooksDataAdapterToolboxItem, System.Data.CData.QuickBooks.Designer, Version=16.0.0.0, Culture=neutral, PublicKeyToken=cdc168f89cffe9cf")]
  public class QuickBooksDataAdapter : QuickBooksConnector.AdapterBase, IDbDataAdapter {
    /// <summary>
    /// Keys into the inherited Events list, so that each event keeps its own handler chain.
    /// </summary>
    private static readonly object EventRowUpdated = new object();
    private static readonly object EventRowUpdating = new object();

    private QuickBooksCommand selectCommand;
    private QuickBooksCommand insertCommand;
    private QuickBooksCommand updateCommand;
    private QuickBooksCommand deleteCommand;

    /// <summary>
    /// The setter discards its value, so About always returns the fixed text from the getter.
    /// </summary>
    [DefaultValue("CData ADO.NET Provider for QuickBooks 2016 - www.provider.example")]
    [ParenthesizePropertyName(true), Editor(typeof(AboutQuickBooksConnectionTypeEditor), typeof(UITypeEditor)),
     Description("Information about the component. Click to visit the product web page.")]
    public string About {
        get {
          return "CData ADO.NET Provider for QuickBooks 2016 [Build 6121]";
        } set {  }
    }
    public QuickBooksDataAdapter() {
    }

    public QuickBooksDataAdapter(QuickBooksCommand command) {
      this.selectCommand = command;
    }

    public QuickBooksDataAdapter(string commandText, QuickBooksConnection connection) {
      this.selectCommand = new QuickBooksCommand(commandText, connection);
    }

    /// <summary>
    /// Builds a new connection from the string, so this adapter's select command is the only holder
    /// of that connection.
    /// </summary>
    public QuickBooksDataAdapter(string commandText, string connectionString) {
      this.selectCommand = new QuickBooksCommand(commandText, new QuickBooksConnection(connectionString));
    }

    public QuickBooksCommand SelectCommand {
      get { return this.selectCommand; }
      set { this.selectCommand = value; }
    }

    /// <summary>
    /// The interface setter casts the value; a command of another type throws InvalidCastException,
    /// while null is stored as null.
    /// </summary>
    IDbCommand IDbDataAdapter.SelectCommand {
      get { return this.selectCommand; }
      set { this.selectCommand = (QuickBooksCommand)value; }
    }

    public QuickBooksCommand InsertCommand {
      get { return this.insertCommand; }
      set { this.insertCommand = value; }
    }
    IDbCommand IDbDataAdapter.InsertCommand {
      get { return this.insertCommand; }
      set { this.insertCommand = (QuickBooksCommand)value; }
    }

    public QuickBooksCommand UpdateCommand {
      get { return this.updateCommand; }
      set { this.updateCommand = value; }
    }
    IDbCommand IDbDataAdapter.UpdateCommand {
      get { return this.updateCommand; }
      set { this.updateCommand = (QuickBooksCommand)value; }
    }

    public QuickBooksCommand DeleteCommand {
      get { return this.deleteCommand; }
      set { this.deleteCommand = value; }
    }
    IDbCommand IDbDataAdapter.DeleteCommand {
      get { return this.deleteCommand; }
      set { this.deleteCommand = (QuickBooksCommand)value; }
    }

    /// <summary>
    /// The runtime type of the row event arguments comes from these factory overrides.
    /// </summary>
    protected override RowUpdatedEventArgs CreateRowUpdatedEvent(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping) {
      return new TemplateRowUpdatedEventArgs(dataRow, command, statementType, tableMapping);
    }
    protected override RowUpdatingEventArgs CreateRowUpdatingEvent(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping) {
      return new TemplateRowUpdatingEventArgs(dataRow, command, statementType, tableMapping);
    }
    /// <summary>
    /// Handlers are read from the Events list under the same key the RowUpdating accessor adds them
    /// with. A null argument object is ignored.
    /// </summary>
    protected override void OnRowUpdating(RowUpdatingEventArgs value) {
        RowUpdatingEventHandler handler = (RowUpdatingEventHandler)this.Events[EventRowUpdating];
        if ((null != handler) && (null != value)) {
            handler(this, value);
        }
    }
    protected override void OnRowUpdated(RowUpdatedEventArgs value) {
        RowUpdatedEventHandler handler = (RowUpdatedEventHandler)this.Events[EventRowUpdated];
        if ((null != handler) && (null != value)) {
            handler(this, value);
        }
    }

    /// <summary>
    /// Returns the connection of the first command, in the order select, insert, update, delete,
    /// that has one. For example, with no select command and an update command that has a
    /// connection, that connection is used. Returns null if no command has a connection.
    /// </summary>
    protected override QuickBooksConnector.ConnectionBase GetConnection() {
        if (selectCommand != null && selectCommand.Connection != null) {
          return selectCommand.Connection;
        } else if (insertCommand != null && insertCommand.Connection != null) {
          return insertCommand.Connection;
        } else if (updateCommand != null && updateCommand.Connection != null) {
          return updateCommand.Connection;
        } else if (deleteCommand != null && deleteCommand.Connection != null) {
          return deleteCommand.Connection;
        }
        return null;
    }
    /// <summary>
    /// Handlers are stored in the inherited Events list under the static key that OnRowUpdating
    /// reads; RowUpdated does the same with its own key.
    /// </summary>
    public event RowUpdatingEventHandler RowUpdating {
        add { base.Events.AddHandler(EventRowUpdating, value); }
        remove { base.Events.RemoveHandler(EventRowUpdating, value); }
    }
    public event RowUpdatedEventHandler RowUpdated {
        add { base.Events.AddHandler(EventRowUpdated, value); }
        remove { base.Events.RemoveHandler(EventRowUpdated, value); }
    }
  }
}

/*
 * Implements the ADO.NET command that runs its text through the provider connection and hands back
 * a data reader. Every execution funnels into ExecuteDataReader, which does several things in
 * order. It makes sure a connection is present and open. It has the connection prepare a statement
 * from the command type and text. It converts the Parameters collection into engine query
 * parameters with DeriveParameters. It wraps the engine result in a reader. The reader calls back
 * into the command when a result is fetched, to copy output values into parameters, and when
 * closed, to close the statement and connection if CloseConnection was requested. The public
 * ExecuteReader overloads close a still-open reader from an earlier call before starting a new
 * one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Resources;
using System.Data.CData.QuickBooks;

using CData.Sql;
using QuickBooksConnector;

namespace System.Data.CData.QuickBooks {
  [Designer("System.Data.CData.QuickBooks.QuickBooksCommandDesigner, System.Data.CData.QuickBooks.Designer, Version=16.0.0.0, Culture=neutral, PublicKeyToken=cdc168f89cffe9cf")]
  public class QuickBooksCommand : CDataCommandBase, IDbCommand, IDisposable, ICloneable {
    /// <summary>
    /// Set through either Connection or DbConnection; both setters call UpdateConnection after
    /// storing it, and null is allowed until a command executes.
    /// </summary>
    private QuickBooksConnection providerqbConnection;
    /// <summary>
    /// Statement from the most recent execution; each execution replaces it, and OnDataReaderClosed
    /// closes whichever one is current.
    /// </summary>
    private AdoStatement _adoStatement = null;

    [Description("Information about the component. Click to visit the product web page.")]
    [Editor(typeof(AboutQuickBooksConnectionTypeEditor), typeof(UITypeEditor))]
    [DefaultValue("CData ADO.NET Provider for QuickBooks 2016 - www.provider.example")]
    [ParenthesizePropertyNameAttribute(true)]
    public string About {
      // Fixed display text; the setter discards any assignment, so the value never changes.
      get { return ("CData ADO.NET Provider for QuickBooks 2016 [Build 6121]"); }
      set {
        // ignore, display only
      }
    }

    internal UpdateRowSource updatedRowSource = UpdateRowSource.None;
    QuickBooksTransaction transaction = null;

    /// <summary>
    /// Created once per command and never replaced; FillDeriveParameters clears and refills this
    /// same collection in place.
    /// </summary>
    QuickBooksParameterCollection parameters = new QuickBooksParameterCollection();

    #region Constructors
    public QuickBooksCommand()
      : this(null, null) {
    }

    public QuickBooksCommand(string commandText)
      : this(commandText, null) {
    }

    /// <summary>
    /// Copies every setting from the source and adds p.Clone() of each parameter rather than the
    /// same parameter objects; the connection and transaction references are shared with the
    /// source.
    /// </summary>
    public QuickBooksCommand(QuickBooksCommand cmd)
      : this(cmd.CommandText, cmd.Connection) {
      this.CommandTimeout = cmd.CommandTimeout;
      this.CommandType = cmd.CommandType;
      this.DesignTimeVisible = cmd.DesignTimeVisible;
      this.Transaction = cmd.Transaction;
      this.UpdatedRowSource = cmd.UpdatedRowSource;
      foreach (QuickBooksParameter p in cmd.Parameters)
        this.Parameters.Add(p.Clone());
    }
    #endregion

    /// <summary>
    /// Assigns through the Connection property so UpdateConnection runs; both arguments may be
    /// null, and a missing connection is only rejected when the command executes.
    /// </summary>
    public QuickBooksCommand(string commandText, QuickBooksConnection providerqbConnection) {
      Connection = providerqbConnection;
      CommandText = commandText;
    }

    #region Member Variables
    private bool _designTimeVisible = true;
    private string _commandText = "";
    private int _commandTimeout = 60;
    /// <summary>
    /// Kept as an int because PrepareStatement takes the command type as an int; the CommandType
    /// property casts back and forth.
    /// </summary>
    private int _commandType = (int)CommandType.Text;
    #endregion


    #region DbCommand
    public override string CommandText {
      get {
        return _commandText;
      }
      set {
        _commandText = value;
      }
    }

    protected override DbConnection DbConnection {
      get {
        return providerqbConnection;
      }
      set {
        // Casts the assigned connection, so assigning a DbConnection of another provider type
        // throws InvalidCastException.
        providerqbConnection = (QuickBooksConnection)value;
        UpdateConnection();
      }
    }

    public QuickBooksConnection Connection {
      get {
        return providerqbConnection;
      }
      set {
        providerqbConnection = value;
        UpdateConnection();
      }
    }

    public override int CommandTimeout {
      get {
        return _commandTimeout;
      }
      set {
        _commandTimeout = value;
      }
    }

    public override CommandType CommandType {
      get {
        return (System.Data.CommandType)_commandType;
      }
      set {
        _commandType = (int)value;
      }
    }

    protected override DbParameterCollection DbParameterCollection {
      get { return Parameters; }
    }

    public QuickBooksParameterCollection Parameters {
      get { return parameters; }
    }

    [Browsable(false)]
    [DesignOnly(true)]
    [DefaultValue(true)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public override bool DesignTimeVisible {
      get {
        return _designTimeVisible;
      }
      set {
        _designTimeVisible = value;
      }
    }

    protected override DbTransaction DbTransaction {
      get {
        return (DbTransaction)Transaction;
      }
      set {
        // The base class transaction is cast to the provider type, so a foreign DbTransaction
        // throws InvalidCastException.
        Transaction = (QuickBooksTransaction)value;
      }
    }

    public QuickBooksTransaction Transaction {
      get {
        return transaction;
      }
      set {
        transaction = value;
      }
    }
    
    public override UpdateRowSource UpdatedRowSource {
      get {
        return updatedRowSource;
      }
      set {
        updatedRowSource = value;
      }
    }

    public override void Cancel() {
    }

    protected override DbParameter CreateDbParameter() {
      return new QuickBooksParameter();
    }

    public QuickBooksParameter CreateParameter() {
      return (QuickBooksParameter)CreateDbParameter();
    }

    /// <summary>
    /// Uses the same reader path as queries and returns the reader's RecordsAffected, ignoring any
    /// rows. With Default behaviour, closing the reader leaves the connection open.
    /// </summary>
    public override int ExecuteNonQuery() {
      using (QuickBooksDataReader rdr = ExecuteDataReader(CommandBehavior.Default)) {
        int rowsAffected = rdr.RecordsAffected;
        rdr.Close();
        return (rowsAffected);
      }
    }

    /// <summary>
    /// Goes through the public ExecuteReader, so an open reader from an earlier call is closed
    /// first. It returns column 0 of the first row, or null when the result has no rows.
    /// </summary>
    public override object ExecuteScalar() {
      VerifyConnectionPresentAndOpen();
      using (DbDataReader rdr = ExecuteReader()) {
        if (rdr.Read()) {
          return rdr.GetValue(0);
        }

        return null;
      }
    }

    protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) {
      return (ExecuteDataReader(behavior));
    }
    #endregion // end of DbCommand
    /// <summary>
    /// Shared execution path behind every Execute method. The connection check runs before the try,
    /// so its errors reach the caller unchanged.
    /// </summary>
    private QuickBooksDataReader ExecuteDataReader(CommandBehavior behavior) {
      VerifyConnectionPresentAndOpen();
      QuickBooksDataReader reader = null;

      try {
        reader = null;
        EventHandler onDataReaderClosedDelegate = null;
        // Only CloseConnection ties closing the reader to closing the statement and connection;
        // otherwise a null handler is passed on.
        if ((behavior & CommandBehavior.CloseConnection) != 0) {
          onDataReaderClosedDelegate = new EventHandler(OnDataReaderClosed);
        }

        _adoStatement = providerqbConnection.PrepareStatement(_commandType, _commandText);
        _adoStatement.SetQueryOption(ValueConverter.ToQueryOptions(behavior));
        // The alias starts as CommandDefaults.DefaultAlias and is replaced by the parsed
        // statement's own alias when the engine exposes a statement.
        string alias = CommandDefaults.DefaultAlias;
        if (_adoStatement.GetStatement() != null) {
          alias = _adoStatement.GetStatement().GetAlias();
        }
        // Parameter values are read into query parameters at this point. Changing a parameter
        // after execution does not affect the statement already running.
        reader = new QuickBooksDataReader(_adoStatement.ExecuteReader((ExpressionList<QueryParameter>)DeriveParameters()), alias);

        // intercept results from SPs to populate command output params
        reader.AddResultFetchedHandler(new EventHandler(OnSPOutputResultFetched));

        reader.SetCloseHandler(onDataReaderClosedDelegate);
        // Moves to the first result before returning, so callers get a reader already positioned
        // on a result set.
        reader.ReadNextResult();
      }
      catch(Exception ex) {
        // Any failure while preparing or running is rethrown with code 500, carrying only the
        // original message text.
        throw ErrorFactory2.Create(500, MessageFormatter.Format("Could not execute the specified command: {0}", new object[] { ex.Message }));
      }
      return (reader);
    }

    /// <summary>
    /// Closes the reader from a previous call if it is still open, then runs through the base
    /// class, which calls ExecuteDbDataReader, and remembers the new reader for the next call.
    /// </summary>
    public new QuickBooksDataReader ExecuteReader(
    ) {
      if (_reader != null && !_reader.IsClosed)
        _reader.Close();

      return (QuickBooksDataReader)(_reader = (DbDataReader)base.ExecuteReader());
    }

    public new QuickBooksDataReader ExecuteReader(
      CommandBehavior behavior
    ) {
      if (_reader != null && !_reader.IsClosed)
        _reader.Close();

      return (QuickBooksDataReader)(_reader = (DbDataReader)base.ExecuteReader(behavior));
    }
    

    public override void Prepare() {
    }

    public void BuildParameters() {
    }

    /// <summary>
    /// Replaces Parameters with the procedure parameters that the connection's ProcedureParameters
    /// schema reports, using CommandText as the restriction. The collection is cleared before the
    /// schema call, so a failure leaves it empty; errors, including a null Connection, are rethrown
    /// wrapped.
    /// </summary>
    internal void FillDeriveParameters() {
      string sql = this.CommandText;

      if (String.IsNullOrEmpty(sql))
        throw ErrorFactory2.Create(500, MessageFormatter.Format("{0} property has not been initialized", new object[] { "CommandText" }));

      try {
        parameters.Clear();
        DataTable tbl = Connection.GetSchema(SchemaCollections.ProcedureParameters, new string[] { sql });
        foreach (DataRow r in tbl.Rows) {
          string parameterName = r["ParameterName"] as string;
          DbType dbType = ValueConverter.ToDbType(r["DataType"] as Type);
          QuickBooksParameter p = new QuickBooksParameter(parameterName, dbType);
          
          // Mode strings OUT and INOUT, compared ignoring case, become Output and InputOutput. A
          // null mode or any other value, such as IN, stays Input.
          string mode = r["Mode"] as string;
          ParameterDirection direction = ParameterDirection.Input;
          if (mode!=null) {
            StringComparison ignoreCase = StringComparison.InvariantCultureIgnoreCase;
            if (mode.Equals("OUT", ignoreCase)) 
              direction = ParameterDirection.Output;
            else if (mode.Equals("INOUT", ignoreCase)) 
              direction = ParameterDirection.InputOutput;
          }
          p.Direction = direction;
          parameters.Add(p);
        }
      }
      catch (Exception ex) {
        throw ErrorFactory2.Wrap(ex);
      }
    }

    /// <summary>
    /// Turns each parameter into an engine QueryParameter, keeping collection order and the column
    /// name from GetColumnName. Direction codes: Input 0, InputOutput 2, Output and ReturnValue 1,
    /// and any other direction also 1.
    /// </summary>
    internal override List<QueryParameter> DeriveParameters() {
      List<QueryParameter> queryParameters = new List<QueryParameter>();
      foreach (QuickBooksParameter p in Parameters) {
        int direction = 1;
        switch (p.Direction) {
          case ParameterDirection.Input: 
            direction = 0;
            break;
          case ParameterDirection.InputOutput:
            direction = 2;
            break;
          case ParameterDirection.Output:
          case ParameterDirection.ReturnValue:
            direction = 1;
            break;
          default:
            direction = 1;
            break;
        }
        object value = p.Value;
        // DateTime and TimeSpan values are sent as DateTimeTicks. For example, a TimeSpan of one
        // hour goes in as 36,000,000,000 ticks. DBNull.Value becomes null.
        if (p.Value is DateTime) {
          value = new DateTimeTicks((DateTime)p.Value);
        } else if (p.Value is TimeSpan) {
          TimeSpan ts = (TimeSpan)p.Value;
          value = new DateTimeTicks(ts.Ticks);     
        } else if (p.Value == DBNull.Value) {
          value = null;
        }
        QueryParameter qp = new QueryParameter(p.GetColumnName(), (int)p.DbType, direction, value);
        // Preferred date formats are read from the configuration store for each parameter, with an
        // empty array when the option is unset.
        qp.SetPreferredDateFormats(ConfigurationStore.Instance.GetConfigAsStringArray(DbOptions.PreferredDateFormats, new string[0]));
        queryParameters.Add(qp);
      }
      return queryParameters;
    }

    private void UpdateConnection() {
      IConnectionSettings p = null;
      if (providerqbConnection!=null) {
        p= providerqbConnection.ado;
      }
    }

    #region ICloneable methods
    object ICloneable.Clone() {
      return new QuickBooksCommand(this);
    }
    #endregion

    #region Misc methods
    /// <summary>
    /// Opens a closed connection on the fly, and it stays open afterwards unless the reader was
    /// created with CloseConnection. CheckLicense is called on every execution but only does work
    /// the first time per connection.
    /// </summary>
    private void VerifyConnectionPresentAndOpen() {
      if (Connection == null) {
        throw ErrorFactory2.FromCode(240);
      }
      if (Connection.State != ConnectionState.Open) {
        Connection.Open();
      }
      Connection.CheckLicense();     
    }

    /// <summary>
    /// Registered only for CloseConnection readers; it closes the latest statement and then the
    /// connection.
    /// </summary>
    private void OnDataReaderClosed(object sender, EventArgs e) {
      if (_adoStatement!=null)
        _adoStatement.Close();
      if (Connection!=null)
        Connection.Close();
    }

    /// <summary>
    /// Called by the reader when a result is fetched. For each Output, InputOutput or ReturnValue
    /// parameter, it copies the value in the column named after the parameter into Value. If the
    /// column is absent, the lookup error is swallowed and the parameter keeps its old value.
    /// </summary>
    private void OnSPOutputResultFetched(object sender, EventArgs e) {
      QuickBooksDataReader rdr = (QuickBooksDataReader) sender;
      // reflect the output parameters after reading
      if (parameters != null) {    
        foreach (QuickBooksParameter parameter in parameters) {
          // check if parameter is output
          if (parameter.Direction == ParameterDirection.Output
              || parameter.Direction == ParameterDirection.InputOutput ||
              parameter.Direction == ParameterDirection.ReturnValue) {
            try {
              parameter.Value = rdr[parameter.GetColumnName()];
            }
            catch(Exception) {
              // parameter not found, skip
            }
          }
        }
      }
    }

    #endregion
  }
}

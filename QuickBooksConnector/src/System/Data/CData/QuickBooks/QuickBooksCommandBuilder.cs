/*
 * Generates insert, update and delete commands for a data adapter on top of DbCommandBuilder,
 * returning them typed as the provider command. Quote characters are read from the configuration
 * store when the builder is constructed, defaulting to square brackets, and generated parameters
 * are named @p followed by the ordinal. Column schema for generation comes from running the
 * adapter's select command with SchemaOnly. DeriveParameters fills a command's parameters from the
 * procedure metadata its connection reports.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.CData.QuickBooks;

using CData.Sql;
using QuickBooksConnector;

namespace System.Data.CData.QuickBooks {
  public class QuickBooksCommandBuilder : DbCommandBuilder {
    #region Constructors
    public QuickBooksCommandBuilder() {
      // Read once at construction; later configuration changes do not affect an existing builder.
      QuotePrefix = ConfigurationStore.Instance.GetConfigAsString(DbOptions.IdentifierOpenQuote, "[");
      QuoteSuffix = ConfigurationStore.Instance.GetConfigAsString(DbOptions.IdentifierCloseQuote, "]");
    }

    public QuickBooksCommandBuilder(QuickBooksDataAdapter dataAdapter) : this() {
      DataAdapter = dataAdapter;
    }
    #endregion

    #region Class methods
    /// <summary>
    /// A null command throws a wrapped ArgumentNullException. Otherwise the command's existing
    /// parameters are replaced by the ones the connection reports for its CommandText.
    /// </summary>
    public static void DeriveParameters(QuickBooksCommand command) {
      if (command == null)
        throw ErrorFactory2.Wrap(new ArgumentNullException("command"));

      command.FillDeriveParameters();
    }
    
    protected override void ApplyParameterInfo(DbParameter parameter, DataRow dataRow, StatementType statementType, bool whereClause) {
    }
    #endregion


    /// <summary>
    /// Backslashes are escaped first so the backslashes added for brackets are not doubled again.
    /// With default quotes, a]b becomes [a\]b]. The escaped characters are always backslash and
    /// square brackets, whatever QuotePrefix and QuoteSuffix hold.
    /// </summary>
    public override string QuoteIdentifier(string unquoted) {
      unquoted = unquoted.Replace("\\", "\\\\").Replace("[", "\\[").Replace("]", "\\]");
      string quoted = QuotePrefix + unquoted + QuoteSuffix;
      return (quoted);
    }

    /// <summary>
    /// Unescapes only when the first character is a literal '[', and drops the last character
    /// without checking it. [a\]b] becomes a]b; text not starting with '[' is returned unchanged,
    /// as are null and empty.
    /// </summary>
    public override string UnquoteIdentifier(string quoted) {
      if (String.IsNullOrEmpty(quoted))
        return (quoted);

      if (quoted[0]=='[') {
        quoted = quoted.Substring(1, quoted.Length-2);
        quoted = quoted.Replace("\\[", "[").Replace("\\]", "]").Replace("\\\\", "\\");
      }
      return quoted;
    }

    #region Properties

    public QuickBooksDataAdapter DataAdapter {
      get { return (QuickBooksDataAdapter)base.DataAdapter; }
      set { base.DataAdapter = value; }
    }
    #endregion

    public new QuickBooksCommand GetDeleteCommand() {
      return (QuickBooksCommand)base.GetDeleteCommand();
    }

    public new QuickBooksCommand GetDeleteCommand(bool useColumnsForParameterNames) {
      return (QuickBooksCommand)base.GetDeleteCommand(useColumnsForParameterNames);
    }

    public new QuickBooksCommand GetInsertCommand() {
      return (QuickBooksCommand)base.GetInsertCommand();
    }

    public new QuickBooksCommand GetInsertCommand(bool useColumnsForParameterNames) {
      return (QuickBooksCommand)base.GetInsertCommand(useColumnsForParameterNames);
    }

    protected override string GetParameterName(int ordinal) {
      return ("@p" + ordinal);
    }

    protected override string GetParameterName(string name) {
      return ("@" + name);
    }

    protected override string GetParameterPlaceholder(int ordinal) {
      return (GetParameterName(ordinal));
    }

    /// <summary>
    /// The reader is disposed before returning, so only the schema table outlives this call.
    /// </summary>
    protected override DataTable GetSchemaTable(DbCommand srcCommand) {
      using (IDataReader reader = srcCommand.ExecuteReader(CommandBehavior.SchemaOnly)) {
        return (reader.GetSchemaTable());
      }
    }

    public new QuickBooksCommand GetUpdateCommand() {
      return (QuickBooksCommand) base.GetUpdateCommand();
    }

    public new QuickBooksCommand GetUpdateCommand(bool useColumnsForParameterNames) {
      return (QuickBooksCommand)base.GetUpdateCommand(useColumnsForParameterNames);
    }

    /// <summary>
    /// Removes the handler when the adapter is the builder's current DataAdapter and adds it
    /// otherwise, so one method serves both detaching and attaching.
    /// </summary>
    protected override void SetRowUpdatingHandler(DbDataAdapter adapter) {
      if (adapter == base.DataAdapter) {
        ((QuickBooksDataAdapter)adapter).RowUpdating -= new RowUpdatingEventHandler(OnRowUpdatingHandler);
      }
      else {
        ((QuickBooksDataAdapter)adapter).RowUpdating += new RowUpdatingEventHandler(OnRowUpdatingHandler);
      }
    }

    /// <summary>
    /// Forwards each adapter RowUpdating event to the base builder, which supplies the generated
    /// command for the row.
    /// </summary>
    void OnRowUpdatingHandler(object sender, RowUpdatingEventArgs e) {
      RowUpdatingHandler(e);
    }

  }
}

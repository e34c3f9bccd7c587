/*
 * Inserts or updates a QuickBooks entity from a parsed SQL INSERT. ProcessRequest initializes the
 * request, then resolves the qbXML version into the connection's _temp_qbxmlversion property
 * before running ExecuteObjectRequest, which reads that property. ExecuteObjectRequest picks a
 * qbAdd or qbUpdate method name from ObjectType, builds the list of returned elements and merges
 * custom fields. For INSERT ... SELECT into a line-item table, it folds every source row into one
 * parameter set. It then clears Entries, hands the method and parameters to the context, and
 * shapes the response by ObjectType, while AddField appends each row passed to it to Entries.
 */
using System;

namespace QuickBooksConnector
{
  class QbObjectRequest : RequestProcessor, IRequest, IRequestDescriptor
  {
    public void ProcessRequest(RequestContext3 context)
    {
      this.InitializeDeleteRequest(context);

      // Must run before ExecuteObjectRequest, which passes _temp_qbxmlversion to the query
      // builder.
      ConnectionXmlBuilder.ApplyQbXmlVersion(context, this.Parameters);
      ExecuteObjectRequest(context);
    }

    /// <summary>
    ///  Executes the method. Inserts rows in the underlying sevices's response
    /// object from a NameValueList input.
    /// </summary>
    /// <param name="context"> The executing stored procedure.</param>
    public void ExecuteObjectRequest(RequestContext3 context)
    {
      string methodName = "";
      EvdeFen.Sql.SqlParser parser = (EvdeFen.Sql.SqlParser)context.jo("query");
      // The method name comes from ObjectType and EntityName, e.g. KnownList with EntityName
      // Customer gives qbAddCustomer, while List, Transaction and OtherCollection share the
      // generic qbAdd plus added property fields.
      if (ObjectType.Equals("KnownList") || ObjectType.Equals("KnownTransaction"))
      {
        methodName = "qbAdd" + EntityName;
      }
      else if (ObjectType.Equals("List") || ObjectType.Equals("Transaction") || ObjectType.Equals("OtherCollection"))
      {
        methodName = "qbAdd";
        AddPropertyFields(context, this);
      }
      else if (ObjectType.Equals("LineItem"))
      {
        methodName = "qbAdd" + EntityName;

        string typeName = GetTransactionTypeName();

        // A value in the transaction's id input, e.g. invoiceid when GetTransactionTypeName
        // returns invoice, turns the add into qbUpdate plus EntityName on that id.
        if (!StringHelpers.mj(context.jq(typeName + "id"))) {
          methodName = "qbUpdate" + EntityName;
          this.Parameters.Ho("id", context.jq(typeName + "id"));
        }

        SetLineBehaviorFields(context, "ADD");
      }

      // Any other ObjectType leaves methodName empty and ends the request here.
      if (StringHelpers.mj(methodName))
      {
        throw ErrorFactory.CreateError("500", "Unknown {0}. Please set one of the following: {1}.", "ObjectType", "KnownList, KnownTransaction, LineItem, List, or Transaction.");
      }

      // The builder turns the INSERT's columns, checked against the table's info, the
      // normalizeschema flag and the cached qbXML version, into the includeretelements select
      // list.
      QbQueryBuilder builder = new QbQueryBuilder();
      QbSessionInfo tableInfo = RequestProcessor.GetTableInfo(context, parser.GetStatement().GetTableName());

      builder.SetColumnSource(tableInfo);
      builder.SetExcludeNormalized(Connection.o("normalizeschema", false));
      builder.SetQbXmlVersion(RequestProcessor.ParseNumberOrDefault(Connection.GetConnectionProperty("_temp_qbxmlversion")));
      builder.SetColumnMode("selectindividualcolumns");
      builder.BuildInsertQuery(parser.GetInsert(), Context.jq("aggregatecolumns"));
      string selectList = builder.GetSelectList();
      this.Parameters.Ho("includeretelements", selectList);

      LoadChildTableDefinitions(this);

      //Set Custom Fields.
      string customFieldMode = Connection.GetConnectionProperty(ConnectionXmlBuilder.CustomFieldMode);
      // Custom fields follow the connection's CustomFieldMode, while contact info is always read
      // in XML mode.
      this.ReadCustomFieldValues(this.Parameters, context, "customfields", "CustomField", "customfield_name", "customfield_value", customFieldMode);

      this.ReadCustomFieldValues(this.Parameters, context, "additionalcontactinfo", "ContactInfo", "contactinfo_name", "contactinfo_value", "XML");

      // INSERT ... SELECT path: the rows of a named source table are merged into one request,
      // which is allowed only for line-item tables.
      if ((parser.GetInsert() != null) && (parser.GetInsert().GetSelect() != null))
      {
        if (!ObjectType.Equals("LineItem"))
        {
          throw ErrorFactory.CreateError("500", "Bulk inserts to the {0} are not allowed at this time. Only bulk inserts to line-item tables are currently available.", parser.GetStatement().GetTableName());
        }

        IRequestParams newParams = context.XB();
        EvdeFen.Sql.ColumnInfo[] columnInfos = RequestProcessor.GetColumnInfos(Context, parser.GetStatement().GetTableName());
        ColumnNameList listColumns = new ColumnNameList();
        // Columns flagged islist are collected in lower case; their values may differ per row,
        // while every other column must hold one value across all rows.
        for (int rowIndex = 0; rowIndex < this.Entries.F(); rowIndex++)
        {
          FieldDefinition field = (FieldDefinition)this.Entries.F(rowIndex);
          if (StringHelpers.V(field.r("islist"), false))
          {
            listColumns.Add(field.r("columnname").ToLower());
          }
        }

        // Clear out any input values so that we don't insert them all.
        this.Entries.Clear();

        QbRecordSet recordSet = Connection.V();
        string sourceTable = parser.GetInsert().GetSelect().GetTable().GetName();
        IRequestParams[] sourceRows = null;
        try
        {
          // Any failure while reading the source rows surfaces as an AdapterException carrying the
          // formatted message.
          sourceRows = StringHelpers.mj(sourceTable) ? null : recordSet.r(sourceTable);
        }
        catch (Exception ex)
        {
          throw new AdapterException(ErrorMessageFormatter.u(ex));
        }

        ValueMap values = new ValueMap();
        string behaviorName = GetBehaviorName(LineKeyName);
        // Column names come from the first row. Non-list columns are set once and checked against
        // later rows, while list columns and the behavior get one entry per row, so three rows add
        // behaviorName#1, #2 and #3, each set to ADD.
        if (sourceRows.Length > 0)
        {
          string[] columnNames = sourceRows[0].XR("*");
          for (int rowIndex = 0; rowIndex < sourceRows.Length; rowIndex++)
          {
            IRequestParams sourceRow = sourceRows[rowIndex];
            for (int colIndex = 0; colIndex < columnNames.Length; colIndex++)
            {
              string column = columnNames[colIndex];
              if (!listColumns.Contains(column))
              {
                if (values.ContainsKey(column))
                {
                  // A later row that disagrees on a shared column aborts the whole insert instead
                  // of silently keeping the first value.
                  if (!values.u(column).Equals(sourceRow.Xj(column)))
                  {
                    throw ErrorFactory.CreateError("500", "Multiple values found for the {0} column. Please specify only a single value.", column);
                  }
                }
                else
                {
                  this.Parameters.Ho(column, sourceRow.Xj(column));
                  values.c(column, sourceRow.Xj(column));
                }
              }
              else
              {
                this.Parameters.Ho(column + "#", sourceRow.Xj(column));
              }
            }

            this.Parameters.Ho(behaviorName + "#" + (rowIndex + 1), "ADD");
          }

          // If the rows carry the entity's own id column, e.g. invoiceid for EntityName Invoice,
          // the call switches to qbUpdateInvoice on that id.
          if (values.Contains(EntityName.ToLower() + "id"))
          {
            methodName = "qbUpdate" + EntityName;
            this.Parameters.Ho("id", (string)values.u(EntityName.ToLower() + "id"));
          }
        }

        try
        {
          recordSet.n(sourceTable);
        }
        catch (Exception ex)
        {
          throw new AdapterException(ex);
        }
      }

      // Entries is emptied just before the call, so entries added afterwards through AddField are
      // not mixed with input fields.
      this.Entries.Clear();
      ((IRequestProcessor)context).M(RequestProcessor.SharedCache.Rv(methodName), this.Parameters, this);

      if (!StringHelpers.mj(LineKeyName)) {
        // LineKeyName is rewritten to a prefixed lower-case form, e.g. ItemLineRet becomes
        // qb:itemlineret, before it shapes the line-item and OtherCollection output.
        LineKeyName = "qb:" + LineKeyName.ToLower();
      }

      //Return the response for further processing by the driver.
      if (ObjectType.Equals("List") || ObjectType.Equals("Transaction") || ObjectType.Equals("KnownList") || ObjectType.Equals("KnownTransaction"))
      {
        // List and transaction responses go through ApplyOutputRenames when ChildTables.F() is
        // below one, and through BuildOutputXml otherwise.
        if (ChildTables.F() < 1)
        {
          ApplyOutputRenames();
        }
        else
        {
          BuildOutputXml();
        }
      }
      else if (ObjectType.Equals("LineItem"))
      {
        GetNextRowsToken(LineKeyName, true);
      }
      else if (ObjectType.Equals("OtherCollection"))
      {
        AddReferenceFields(LineKeyName);
      }
    }

    /// <summary>
    /// Returns a string containing documentation about the method.
    /// </summary>
    /// <returns>A documentation string.</returns>
    public string GetDescription()
    {
      // entityname and objecttype are declared required, while conn, tablename and any other
      // inputs are optional.
      XmlBuilder xml = new XmlBuilder();
      xml.XI("<rsb:info                     desc='Searches for an entity in QuickBooks given an object type and entity name.'>");
      xml.XI("<input name='entityname'      desc='The name of the entity being searched for.' required='true' />");
      xml.XI("<input name='objecttype'      desc='The type of object. For instance, KnownTransaction, KnownList, LineItem, List, Transaction, OtherCollection.' value='KnownList, KnownTransaction, LineItem, List, Transaction, OtherCollection' required='true' />");
      xml.XI("<input name='conn'            desc='The connection property.' />");
      xml.XI("<input name='tablename'       desc='Optional input in case the table name is different from the entity name.' />");
      xml.XI("<input name='*'               desc='Inputs may vary for various operations.' />");
      xml.XI("<output name='id'             desc='Id of the returned entity.' />");
      xml.XI("<output name='*'              desc='Entities may be returned with many values.' />");
      xml.XI("</rsb:info>");
      return xml.ToString();
    }

    /// <summary>
    /// Adds a returned row to the entries.
    /// </summary>
    /// <param name="row">The row being added.</param>
    public void AddField(IRequestParams row)
    {
      // Each row is converted through its IFieldSource view and appended to Entries, which was
      // emptied before the call was sent.
      FieldDefinition str = ((IFieldSource)row).m();

      this.Entries.Add(str);
    }
  }
}

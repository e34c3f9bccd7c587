/*
 * Converts request inputs into numbered parameter entries and converts returned FieldDefinition
 * entries back into output values on the RequestContext3. InitializeDeleteRequest fills the
 * instance fields Context, Connection, Parameters, EntityName, ObjectType and LineKeyName, and
 * most other instance methods read them, so it has to run first. On the input side,
 * AddPropertyFields turns table columns into property/propertytype/propertyvalue triples, while
 * LoadChildTableDefinitions and WriteChildRows expand child-table XML into row-indexed parameters
 * tagged ADD or UPDATE. On the output side, BuildOutputXml, ApplyOutputRenames, GetNextRowsToken
 * and AddReferenceFields walk Entries, pass values to Context.Hf and call Context.XU after each
 * entry or line row.
 */
namespace QuickBooksConnector
{
	using System;
	using System.Globalization;
	using EvdeFen.Sql;

	internal class RequestProcessor
	{
		/// <summary>
		/// Output methods cast each item to FieldDefinition, and every one of them walks this list
		/// by index up to Entries.F().
		/// </summary>
		protected internal ColumnNameList Entries = new ColumnNameList();

		/// <summary>
		/// Holds ChildTableDefinition items. LoadChildTableDefinitions adds them, and
		/// BuildOutputXml uses them to regroup child columns into nested XML.
		/// </summary>
		protected internal ColumnNameList ChildTables = new ColumnNameList();

		protected internal RequestContext3 Context = null;

		protected internal IRequestParams Parameters = null;

		protected internal IConnectionSettings Connection = null;

		protected internal string EntityName = "";

		protected internal string ObjectType = "";

		/// <summary>
		/// Set only by SetIdAndLineKey. Once it is non-empty, GetNextRowsToken and
		/// AddReferenceFields skip every entry or row whose line-key value differs from it.
		/// </summary>
		protected internal string LineKeyValue = "";

		/// <summary>
		/// Taken from the "linekey" input. It chooses the behavior key in SetLineBehaviorFields and
		/// names the parameter that SetIdAndLineKey writes the line value under.
		/// </summary>
		protected internal string LineKeyName = "";

		/// <summary>
		/// Per-instance converter used by FormatDate and FormatDateTime. AddTransactionDates calls
		/// the static DateConverter.A instead.
		/// </summary>
		private DateConverter dateConverter = new DateConverter();

		/// <summary>
		/// Static, so a single map is shared by every RequestProcessor instance.
		/// </summary>
		protected internal static ValueMap ColumnNameMap = new ValueMap();

		/// <summary>
		/// Static, so a single store is shared by every RequestProcessor instance.
		/// </summary>
		protected internal static CacheStore SharedCache = new CacheStore();

		/// <summary>
		/// Must be called before the other instance methods, because it sets the shared fields they
		/// read. Parameters comes from request.XB() and is then filled by StringHelpers.g and
		/// ConnectionXmlBuilder.PopulateParameters, in that order.
		/// </summary>
		protected internal void InitializeDeleteRequest(RequestContext3 request)
		{
			this.Context = request;
			this.Connection = (IConnectionSettings)request.jo("connection");
			this.Parameters = request.XB();
			StringHelpers.g(request.Xp(), this.Parameters, false);
			ConnectionXmlBuilder.PopulateParameters(request, this.Parameters);
			this.EntityName = request.jq("entityname");
			// A missing entity name fails with code "500" before objecttype or linekey are read.
			if (StringHelpers.mj(this.EntityName))
			{
				throw ErrorFactory.CreateError("500", "The name of the entity must be specified to perform a delete.", new object[0]);
			}
			this.ObjectType = request.jq("objecttype");
			this.LineKeyName = request.jq("linekey");
			// The line key is required only when objecttype is exactly "LineItem", since Equals
			// here is case-sensitive.
			if (StringHelpers.mj(this.LineKeyName) && this.ObjectType.Equals("LineItem"))
			{
				throw ErrorFactory.CreateError("500", "The line key must be specified if the object type is LineItem.", new object[0]);
			}
		}

		/// <summary>
		/// Loops while the first character is not an ASCII digit, and each pass replaces the string
		/// with StringHelper.O(s, 1, Length). If the string reaches length zero, 8 is returned.
		/// Otherwise the remaining string, 8 and the invariant culture go to StringHelpers.U.
		/// </summary>
		public static double ParseNumberOrDefault(string sVaLUe)
		{
			double num1 = 8;
			sVaLUe = sVaLUe.ToLower();
			while (sVaLUe.Length > 0)
			{
				if (sVaLUe[0] >= '0' && sVaLUe[0] <= '9')
				{
					break;
				}
				sVaLUe = StringHelper.O(sVaLUe, 1, sVaLUe.Length);
			}
			if (sVaLUe.Length > 0)
			{
				num1 = StringHelpers.U(sVaLUe, (double)8, CultureInfo.InvariantCulture);
			}
			return num1;
		}

		/// <summary>
		/// First takes count as the largest XX value across every name returned by XI(). It then
		/// writes one numbered behavior key per index, from 1 up to count.
		/// </summary>
		protected internal void SetLineBehaviorFields(RequestContext3 request, string value)
		{
			IRequestParams requestParams = request.Xp();
			string[] names = requestParams.XI();
			int count = 0;
			for (int i = 0; i < names.Length; i++)
			{
				if (requestParams.XX(names[i]) > count)
				{
					count = requestParams.XX(names[i]);
				}
			}
			string str = "item_behavior";
			// Comparisons use the lowercased LineKeyName, so the match ignores case. Any name that
			// is not listed keeps the "item_behavior" default, which is where this differs from
			// GetBehaviorName. "contactid" is recognised only here.
			if (!this.LineKeyName.ToLower().Equals("itemlineid") && !this.LineKeyName.ToLower().Equals("lineitemid"))
			{
				if (!this.LineKeyName.ToLower().Equals("expenselineid"))
				{
					if (!this.LineKeyName.ToLower().Equals("appliedtorefid"))
					{
						if (!this.LineKeyName.ToLower().Equals("earningsid"))
						{
							if (!this.LineKeyName.ToLower().Equals("lineid"))
							{
								if (!this.LineKeyName.ToLower().Equals("shiptoname"))
								{
									if (!this.LineKeyName.ToLower().Equals("noteid"))
									{
										if (this.LineKeyName.ToLower().Equals("contactid"))
										{
											str = "contactbehavior";
										}
									}
									else
									{
										str = "notebehavior";
									}
								}
								else
								{
									str = "shiptobehavior";
								}
							}
							else
							{
								str = "linebehavior";
							}
						}
						else
						{
							str = "earningsbehavior";
						}
					}
					else
					{
						str = "appliedto_behavior";
					}
				}
				else
				{
					str = "expensebehavior";
				}
			}
			else
			{
				str = "item_behavior";
			}
			for (int i = 0; i < count; i++)
			{
				// Keys are numbered from 1. For example, count 3 with LineKeyName "ExpenseLineId"
				// gives expensebehavior#1, #2 and #3, each set to value.
				this.Parameters.Ho(string.Concat(str, "#", i + 1), value);
			}
		}

		/// <summary>
		/// Uses the same case-insensitive table as SetLineBehaviorFields but has no "contactid"
		/// entry. It returns "" for any unlisted name, and WriteChildRows uses that "" to skip
		/// behavior entries altogether.
		/// </summary>
		protected internal string GetBehaviorName(string fieldname)
		{
			string str = "";
			if (!fieldname.ToLower().Equals("itemlineid") && !fieldname.ToLower().Equals("lineitemid"))
			{
				if (!fieldname.ToLower().Equals("expenselineid"))
				{
					if (!fieldname.ToLower().Equals("appliedtorefid"))
					{
						if (!fieldname.ToLower().Equals("earningsid"))
						{
							if (!fieldname.ToLower().Equals("lineid"))
							{
								if (!fieldname.ToLower().Equals("shiptoname"))
								{
									if (fieldname.ToLower().Equals("noteid"))
									{
										str = "notebehavior";
									}
								}
								else
								{
									str = "shiptobehavior";
								}
							}
							else
							{
								str = "linebehavior";
							}
						}
						else
						{
							str = "earningsbehavior";
						}
					}
					else
					{
						str = "appliedto_behavior";
					}
				}
				else
				{
					str = "expensebehavior";
				}
			}
			else
			{
				str = "item_behavior";
			}
			return str;
		}

		/// <summary>
		/// The first element of StringHelpers.af(data, "|") becomes "id". A second element, when
		/// present, is stored in LineKeyValue and under LineKeyName, and any further elements are
		/// ignored. This matches the "id|lineValue" strings that GetNextRowsToken and
		/// AddReferenceFields build.
		/// </summary>
		protected internal void SetIdAndLineKey(string data)
		{
			string[] strArrays = StringHelpers.af(data, "|");
			this.Parameters.Ho("id", strArrays[0]);
			if (strArrays.Length > 1)
			{
				this.LineKeyValue = strArrays[1];
				this.Parameters.Ho(this.LineKeyName, this.LineKeyValue);
			}
		}

		/// <summary>
		/// Static, and it reads the connection from the request rather than from the instance
		/// fields. Any exception from GetColumns is rethrown as an AttributeException tagged
		/// "ListColumns", with the message from StringHelpers.nA.
		/// </summary>
		protected internal static ColumnInfo[] GetColumnInfos(RequestContext3 request, string tableName)
		{
			IConnectionSettings connection = (IConnectionSettings)request.jo("connection");
			ColumnInfo[] info = null;
			try
			{
				info = connection.GetColumns(null, null, tableName);
			}
			catch (Exception exception)
			{
				throw new AttributeException("ListColumns", StringHelpers.nA(exception));
			}
			return info;
		}

		/// <summary>
		/// Follows the same pattern as GetColumnInfos but calls connection.G. Failures are wrapped
		/// under the same "ListColumns" tag.
		/// </summary>
		protected internal static QbSessionInfo GetTableInfo(RequestContext3 request, string tableName)
		{
			IConnectionSettings connection = (IConnectionSettings)request.jo("connection");
			QbSessionInfo info = null;
			try
			{
				info = connection.G(null, null, tableName);
			}
			catch (Exception exception)
			{
				throw new AttributeException("ListColumns", StringHelpers.nA(exception));
			}
			return info;
		}

		/// <summary>
		/// Any code not listed falls through to "string". AddPropertyFields sends the result as
		/// propertytype#, and it tests for "date" and "datetime" to choose how the value is
		/// formatted.
		/// </summary>
		public static string MapDataTypeName(int datatype)
		{
			string str = "string";
			if (datatype == 8)
			{
				str = "double";
			}
			else if (datatype == 7)
			{
				str = "decimal";
			}
			else if (datatype == 3)
			{
				str = "boolean";
			}
			else if (datatype == 17)
			{
				str = "time";
			}
			else if (datatype == 5)
			{
				str = "date";
			}
			else if (datatype == 6)
			{
				str = "datetime";
			}
			else if (datatype == 11)
			{
				str = "integer";
			}
			else if (datatype == 12)
			{
				str = "long";
			}
			else
			{
				str = "string";
			}
			return str;
		}

		protected internal void AddPropertyFields(RequestContext3 request, IRequestDescriptor descriptor)
		{
			// A "listtype" input takes priority. Without one, objecttype is "List" only when
			// ObjectType is exactly "List", and "Txn" for anything else.
			if (!StringHelpers.mj(this.Context.jq("listtype")))
			{
				this.Parameters.Ho("objecttype", this.Context.jq("listtype"));
			}
			else if (!this.ObjectType.Equals("List"))
			{
				this.Parameters.Ho("objecttype", "Txn");
			}
			else
			{
				this.Parameters.Ho("objecttype", "List");
			}
			this.Parameters.Ho("objectname", this.EntityName);
			// The table name comes from the parsed SQL statement stored under "query", not from
			// EntityName.
			string tableName = ((SqlParser)this.Context.jo("query")).GetStatement().GetTableName();
			ColumnInfo[] columnInfoArray = GetColumnInfos(this.Context, tableName);
			IRequestParams controller = request.Xp();
			ColumnNameList collections = new ColumnNameList();
			for (int i = 0; i < controller.XX("qbcollections"); i++)
			{
				collections.Add(controller.HD("qbcollections", i));
			}
			// With no aggregatecolumns, the array holds a single "" entry, so the aggregate test
			// below runs once and matches no column name.
			string[] strArrays = new string[] { "" };
			if (!StringHelpers.mj(request.jq("aggregatecolumns")))
			{
				strArrays = StringHelpers.af(request.jq("aggregatecolumns"), ",");
			}
			for (int j = 0; j < columnInfoArray.Length; j++)
			{
				ColumnInfo column = columnInfoArray[j];
				string columnName = column.GetColumnName();
				string keyCodeType = MapDataTypeName(column.GetDataType());
				columnName = this.ReplaceIfSet(columnName, "#", "");
				// Read-only columns and columns with no input values are skipped. This test uses
				// the raw column name, while the value loop uses the name after ReplaceIfSet with
				// "#", so the two differ for names that contain "#".
				if (controller.XX(column.GetColumnName()) == 0 || column.GetIsReadonly())
				{
					continue;
				}
				// Each input value k yields one property#/propertytype#/propertyvalue# triple, so
				// a column with three values adds three triples.
				for (int k = 0; k < controller.XX(columnName); k++)
				{
					string str1 = columnName;
					for (int l = 0; l < strArrays.Length; l++)
					{
						if (strArrays[l].Equals(columnName))
						{
							keyCodeType = "aggregate";
							// A listed aggregate column changes its type to "aggregate". Only a
							// name ending in "Aggregate" is also passed through ReplaceIfSet with
							// "Ret".
							if (columnName.EndsWith("Aggregate"))
							{
								str1 = this.ReplaceIfSet(columnName, "Aggregate", "Ret");
							}
						}
					}
					for (int m = 0; m < collections.F(); m++)
					{
						string collection = (string)collections.Q(m);
						// Only the first collection prefix that matches is used, and it embeds "#"
						// plus the 1-based value index. Because it starts again from columnName, a
						// collection match replaces any "Ret" rename made above.
						if (columnName.StartsWith(collection))
						{
							str1 = this.ReplaceIfSet(columnName, collection, string.Concat(collection, "#", k + 1));
							break;
						}
					}
					string item = controller.HD(columnName, k);
					this.Parameters.Ho("property#", str1);
					this.Parameters.Ho("propertytype#", keyCodeType);
					// Date values are reformatted as yyyy-MM-dd and datetime values through
					// FormatDateTime. Every other type is passed through as received.
					if (keyCodeType.Equals("date"))
					{
						this.Parameters.Ho("propertyvalue#", this.FormatDate(item));
					}
					else if (keyCodeType.Equals("datetime"))
					{
						this.Parameters.Ho("propertyvalue#", this.FormatDateTime(item));
					}
					else
					{
						this.Parameters.Ho("propertyvalue#", item);
					}
				}
			}
		}

		public void ApplyOutputRenames()
		{
			string[] strArrays = new string[0];
			// "renameoutputs" is read as a flat list of pairs: the source name at even positions
			// and the target name at the following odd position.
			if (!StringHelpers.mj(this.Context.jq("renameoutputs")))
			{
				strArrays = StringHelpers.aI(this.Context.jq("renameoutputs"), ',');
			}
			// ConnectionXmlBuilder.XML is the fallback when the connection has no custom-field
			// mode set. AppendCustomFields uses this mode to choose between JSON and XML.
			string str = this.Connection.GetConnectionProperty(ConnectionXmlBuilder.CustomFieldMode);
			if (StringHelpers.mj(str))
			{
				str = ConnectionXmlBuilder.XML;
			}
			for (int i = 0; i < this.Entries.F(); i++)
			{
				FieldDefinition entry = (FieldDefinition)this.Entries.Q(i);
				// A new FieldDefinition is taken from Context.Xw() for each entry and loaded with
				// entry.F(), so the checks below read that copy.
				FieldDefinition source = ((IFieldSource)this.Context.Xw()).m();
				source.S(entry.F());
				if (!StringHelpers.mj(source.h("customfield_name", 1)))
				{
					this.AppendCustomFields(source, "customfield_name", str);
				}
				// "qb:id" comes from listid for "List" objects and from txnid for "Transaction"
				// objects. Any other object type leaves it unset.
				if (this.ObjectType.Equals("List"))
				{
					string listId = source.r("listid");
					if (!StringHelpers.mj(listId))
					{
						this.Context.Hf("qb:id", listId);
					}
				}
				else if (this.ObjectType.Equals("Transaction"))
				{
					string txnId = source.r("txnid");
					if (!StringHelpers.mj(txnId))
					{
						this.Context.Hf("qb:id", txnId);
					}
				}
				for (int j = 0; j < strArrays.Length; j = j + 2)
				{
					// Each pair copies the value that Context.Xw().Xj returns for the source name
					// onto the target name.
					this.Context.Hf(strArrays[j + 1], this.Context.Xw().Xj(strArrays[j]));
				}
				this.Context.XU();
			}
		}

		public void BuildOutputXml()
		{
			FieldFilter<string> childColumns = new FieldFilter<string>();
			int childCount = this.ChildTables.F();
			// Gathers every child table's column names, prefixed with "qb:", so that the top-level
			// loop below skips those columns and only the nested XML carries them.
			for (int i = 0; i < childCount; i++)
			{
				RequestProcessor.ChildTableDefinition table = (RequestProcessor.ChildTableDefinition)this.ChildTables.Q(i);
				ColumnRecord columns = table.ColumnLookup.m();
				while (columns.Rs())
				{
					childColumns.Add("qb:" + (string)columns.RG());
				}
			}
			for (int i = 0; i < this.Entries.F(); i++)
			{
				FieldDefinition entry = (FieldDefinition)this.Entries.Q(i);
				string str = this.Connection.GetConnectionProperty(ConnectionXmlBuilder.CustomFieldMode);
				if (StringHelpers.mj(str))
				{
					str = ConnectionXmlBuilder.XML;
				}
				ColumnNameList fields = entry.k("qb:*");
				int maxCount = 0;
				// maxCount is the largest value count among the entry's qb:* fields, and it bounds
				// the row loop that builds the child XML.
				for (int j = 0; j < fields.F(); j++)
				{
					if (entry.b((string)fields.F(j)) > maxCount)
					{
						maxCount = entry.b((string)fields.F(j));
					}
				}
				int fieldCount = fields.F();
				for (int j = 0; j < fieldCount; j++)
				{
					string field = (string)fields.F(j);
					if (childColumns.Contains(field))
					{
						continue;
					}
					// The output "id" comes from qb:listid for "List" objects and from qb:txnid
					// for "Transaction" objects.
					if (this.ObjectType.Equals("List"))
					{
						if (field.Equals("qb:listid"))
						{
							this.Context.Hf("id", entry.r(field));
						}
					}
					else if (this.ObjectType.Equals("Transaction"))
					{
						if (field.Equals("qb:txnid"))
						{
							this.Context.Hf("id", entry.r(field));
						}
					}
					if (field.Equals("qb:customfield_name"))
					{
						this.AppendCustomFields(entry, field, str);
					}
					else
					{
						// 3 is the length of the "qb:" prefix. Only the first value of the field
						// is taken.
						this.Context.Hf(StringHelper.P(field, 3), entry.h(field, 1));
					}
				}
				int childColumnCount = childColumns.c();
				for (int row = 1; row <= maxCount; row++)
				{
					for (int j = 0; j < childColumnCount; j++)
					{
						string field = childColumns.b(j);
						if (entry.b(field) < row)
						{
							continue;
						}
						string value = entry.h(field, row);
						if (StringHelpers.mj(value))
						{
							continue;
						}
						string columnName = StringHelper.P(field, 3);
						for (int k = 0; k < childCount; k++)
						{
							RequestProcessor.ChildTableDefinition table = (RequestProcessor.ChildTableDefinition)this.ChildTables.Q(k);
							// ColumnLookup keys are lowercased column names, and the mapped value
							// supplies the element name. The first table that holds the column
							// takes it.
							if (table.ColumnLookup.ContainsKey(columnName))
							{
								columnName = (string)table.ColumnLookup.u(columnName);
								this.AppendElement(table.RowsXml, columnName, value);
								break;
							}
						}
					}
					for (int k = 0; k < this.ChildTables.F(); k++)
					{
						RequestProcessor.ChildTableDefinition table = (RequestProcessor.ChildTableDefinition)this.ChildTables.Q(k);
						// Only tables that received elements for this row get a <Row> block.
						// RowsXml is then reset so the next row starts empty.
						if (table.RowsXml.l() > 0)
						{
							table.TableXml.XI(string.Concat("  <Row>\r\n", table.RowsXml.ToString(), "  </Row>\r\n"));
							table.RowsXml.b(0);
						}
					}
				}
				for (int k = 0; k < this.ChildTables.F(); k++)
				{
					RequestProcessor.ChildTableDefinition table = (RequestProcessor.ChildTableDefinition)this.ChildTables.Q(k);
					// Each non-empty table is wrapped in an element named after the table and set
					// under its aggregate column. TableXml is reset so the next entry starts
					// empty.
					if (table.TableXml.l() > 0)
					{
						string[] parts = new string[] { "<", table.TableName, ">\r\n", table.TableXml.ToString(), "</", table.TableName, ">" };
						this.Context.Hf(table.AggregateColumn, string.Concat(parts));
						table.TableXml.b(0);
					}
				}
				this.Context.XU();
			}
		}

		public string GetNextRowsToken(string foundID, bool isOtherwise)
		{
			string connectionProperty = this.Connection.GetConnectionProperty(ConnectionXmlBuilder.CustomFieldMode);
			if (StringHelpers.mj(connectionProperty))
			{
				connectionProperty = ConnectionXmlBuilder.XML;
			}
			string str = "";
			bool flag = false;
			int start = 0;
			// When isOtherwise is set, only the last entry is examined.
			if (isOtherwise && this.Entries.F() > 0)
			{
				start = this.Entries.F() - 1;
			}
			for (int j = start; j < this.Entries.F(); j++)
			{
				FieldDefinition entry = (FieldDefinition)this.Entries.Q(j);
				if (!this.LineKeyValue.Equals("") && !entry.r(foundID).Equals(this.LineKeyValue))
				{
					continue;
				}
				FieldDefinition labeled = ((IFieldSource)this.Context.Xw()).m();
				labeled.S(entry.F());
				string str1 = "";
				// The key name is chosen in the order "id", "txnid", "listid", and the first one
				// with a value is used.
				if (!StringHelpers.mj(labeled.r("id")))
				{
					str1 = "id";
				}
				else if (!StringHelpers.mj(labeled.r("txnid")))
				{
					str1 = "txnid";
				}
				else if (!StringHelpers.mj(labeled.r("listid")))
				{
					str1 = "listid";
				}
				if (!StringHelpers.mj(str1) && !StringHelpers.mj(foundID) && !StringHelpers.mj(labeled.r(foundID)))
				{
					// For example, EntityName "CreditCardCharge", txnid "T1" and a line value "7"
					// set "CCChargeid" to "T1" and "qb:id" to "T1|7".
					this.Context.Hf(string.Concat(this.GetTransactionTypeName(), "id"), labeled.r(str1));
					this.Context.Hf("qb:id", string.Concat(labeled.r(str1), "|", labeled.r(foundID)));
				}
				if (!StringHelpers.mj(labeled.h("customfield_name", 1)))
				{
					this.AppendCustomFields(entry, "customfield_name", connectionProperty);
				}
				// An entry with an id is output and clears the token. An entry without one stores
				// its "rows@next" value only until the first entry with an id has been seen. As a
				// result, a non-empty token is returned only when no examined entry had an id.
				if (!StringHelpers.mj(labeled.r(str1)))
				{
					this.Context.XU();
					str = "";
					flag = true;
				}
				else if (!flag)
				{
					str = labeled.r("rows@next");
				}
			}
			return str;
		}

		public void AddReferenceFields(string foundID)
		{
			for (int i = 0; i < this.Entries.F(); i++)
			{
				FieldDefinition entry = (FieldDefinition)this.Entries.Q(i);
				ColumnNameList fields = entry.k("qb:*");
				// Produces one output row per line value of foundID, numbered from 1, for each
				// entry.
				for (int row = 1; row <= entry.b(foundID); row++)
				{
					if (!this.LineKeyValue.Equals("") && !entry.h(foundID, row).Equals(this.LineKeyValue))
					{
						continue;
					}
					for (int j = 0; j < fields.F(); j++)
					{
						string field = (string)fields.F(j);
						if (field.Equals("qb:id") || field.Equals("qb:txnid") || field.Equals("qb:listid"))
						{
							this.Context.Hf(string.Concat(this.GetTransactionTypeName(), "id"), entry.r(field));
							this.Context.Hf("id", string.Concat(entry.r(field), "|", entry.h(foundID, row)));
						}
						else if (entry.b(field) == 1)
						{
							this.Context.Hf(StringHelper.P(field, 3), entry.r(field));
						}
						else
						{
							this.Context.Hf(StringHelper.P(field, 3), entry.h(field, row));
						}
					}
					this.Context.XU();
				}
			}
		}

		/// <summary>
		/// The element is indented four spaces so that it nests inside the two-space &lt;Row&gt;
		/// blocks of BuildOutputXml. Only the value goes through StringHelpers.nm; the element name
		/// is used as given.
		/// </summary>
		private void AppendElement(XmlBuilder builder, string name, string value)
		{
			string[] parts = new string[] { "    <", name, ">", StringHelpers.nm(value), "</", name, ">\r\n" };
			builder.XI(string.Concat(parts));
		}

		/// <summary>
		/// Both dates are written as yyyy-MM-dd, and either key is set only when its input is
		/// present.
		/// </summary>
		public void AddTransactionDates(IRequestParams target)
		{
			if (!StringHelpers.mj(this.Context.jq("startdate")))
			{
				target.Ho("starttxndate", DateConverter.A(this.Context.jq("startdate")).Z("yyyy-MM-dd"));
			}
			if (!StringHelpers.mj(this.Context.jq("enddate")))
			{
				target.Ho("endtxndate", DateConverter.A(this.Context.jq("enddate")).Z("yyyy-MM-dd"));
			}
		}

		public void LoadChildTableDefinitions(IRequestDescriptor descriptor)
		{
			// If either input is missing, the method returns without setting "deleteabsentlines".
			if (StringHelpers.mj(this.Context.jq("aggregatecolumns")) || StringHelpers.mj(this.Context.jq("childtables")))
			{
				return;
			}
			string doDelete = "";
			string[] aggFields = StringHelpers.af(this.Context.jq("aggregatecolumns"), ",");
			string[] childTables = StringHelpers.af(this.Context.jq("childtables"), ",");
			string[] childLineKeys = StringHelpers.af(this.Context.jq("childlinekeys"), ",");
			// The lists are paired by position. When the aggregate and child-table counts differ,
			// no tables are defined and "deleteabsentlines" is set to "".
			if (aggFields.Length >= 1 && aggFields.Length == childTables.Length)
			{
				for (int i = 0; i < childTables.Length; i++)
				{
					RequestProcessor.ChildTableDefinition current = new RequestProcessor.ChildTableDefinition();
					current.TableName = childTables[i];
					current.AggregateColumn = aggFields[i];
					current.ChildLineKey = childLineKeys[i];
					ColumnInfo[] columns = GetColumnInfos(this.Context, current.TableName);
					for (int k = 0; k < columns.Length; k++)
					{
						ColumnInfo column = columns[k];
						string name = column.GetColumnName();
						string isList = column.GetExtraInfo("islist");
						// Only columns whose "islist" extra info is "true" enter ColumnLookup,
						// mapped from the lowercased name to the original name.
						if (!StringHelpers.mj(isList) && isList.Equals("true"))
						{
							current.ColumnLookup.c(name.ToLower(), name);
						}
					}
					string values = this.Context.jq(current.AggregateColumn);
					if (!StringHelpers.mj(values))
					{
						// Every table with input is appended followed by a comma, so "Lines" and
						// then "Notes" give "Lines,Notes,".
						doDelete = doDelete + current.TableName + ",";
						this.WriteChildRows(current.TableName, current.AggregateColumn, values, current.ChildLineKey);
						this.Parameters.XY(current.AggregateColumn);
					}
					// A table is added even when it had no input, so BuildOutputXml can still
					// regroup its columns in the output.
					this.ChildTables.Add(current);
				}
			}
			this.Parameters.Ho("deleteabsentlines", doDelete);
		}

		private void AppendCustomFields(FieldDefinition customFields, string fieldName, string ticket)
		{
			XmlBuilder stringBuilder = new XmlBuilder();
			// Names and values are paired by the same 1-based index. In JSON mode the pairs are
			// separated by ", " and the whole set is wrapped in braces. Otherwise each pair
			// becomes a CustomField element.
			for (int i = 1; i <= customFields.b(fieldName); i++)
			{
				string str = customFields.h(fieldName, i);
				string item = customFields.h("customfield_value", i);
				if (StringHelper.m(ticket, "JSON"))
				{
					if (i > 1)
					{
						stringBuilder.XI(", ");
					}
					stringBuilder.XI(string.Format("{0}:{1}", StringHelpers.nr(str), StringHelpers.nr(item)));
				}
				else
				{
					string[] str1 = new string[] { "<CustomField><Name>", StringHelpers.nm(str), "</Name><Value>", StringHelpers.nm(item), "</Value></CustomField>" };
					stringBuilder.XI(string.Concat(str1));
				}
			}
			if (StringHelper.m(ticket, "JSON"))
			{
				this.Context.Hf("customfields", string.Concat("{", stringBuilder.ToString(), "}"));
			}
			else
			{
				this.Context.Hf("customfields", stringBuilder.ToString());
			}
		}

		/// <summary>
		/// Reverses AppendCustomFields. It reads a JSON object or XML fragments from the request
		/// field and writes names to collectionName# and values to fieldIndex#.
		/// </summary>
		protected internal void ReadCustomFieldValues(IRequestParams target, RequestContext3 request, string fieldName, string batchTable, string collectionName, string fieldIndex, string ticket)
		{
			if (StringHelpers.mj(request.jq(fieldName)))
			{
				return;
			}
			string parameterValue = request.jq(fieldName);
			if (StringHelper.m(ticket, "JSON"))
			{
				JsonNavigator json = new JsonNavigator();
				json.l(parameterValue);
				json.b("/json/");
				int num1 = json.l();
				for (int j = 1; j <= num1; j++)
				{
					json.b(string.Concat("/json/[", j, "]"));
					string key = json.h();
					if (!StringHelpers.mj(key))
					{
						target.Ho(string.Concat(collectionName, "#"), this.GetKeyCode(StringHelpers.nt(key)));
					}
					string str = json.g();
					if (StringHelpers.mj(str))
					{
						// A missing value still writes "", so that the value entries stay aligned
						// with their names.
						target.Ho(string.Concat(fieldIndex, "#"), "");
					}
					else
					{
						target.Ho(string.Concat(fieldIndex, "#"), this.GetKeyCode(StringHelpers.nt(str)));
					}
				}
			}
			else
			{
				XmlPathNavigator xmlBuffer = new XmlPathNavigator();
				// The input is wrapped in an <Item> root so that several sibling fragments load as
				// one document.
				xmlBuffer.Qy(string.Concat("<Item>", parameterValue, "</Item>"));
				xmlBuffer.QL("/");
				int num = xmlBuffer.P();
				try
				{
					for (int i = 1; i <= num; i++)
					{
						xmlBuffer.QL(string.Concat(new object[] { "/Item/", batchTable, "[", i, "]/Name" }));
						parameterValue = xmlBuffer.m();
						if (!StringHelpers.mj(parameterValue))
						{
							target.Ho(string.Concat(collectionName, "#"), StringHelpers.nn(parameterValue));
						}
						else
						{
							// An item with no name is skipped entirely, and its value is not read.
							continue;
						}
						xmlBuffer.QL(string.Concat(new object[] { "/Item/", batchTable, "[", i, "]/Value" }));
						parameterValue = xmlBuffer.m();
						if (StringHelpers.mj(parameterValue))
						{
							target.Ho(string.Concat(fieldIndex, "#"), "");
						}
						else
						{
							target.Ho(string.Concat(fieldIndex, "#"), StringHelpers.nn(parameterValue));
						}
					}
				}
				catch (Exception)
				{
					// Any exception while reading the items is reported as code "500" with an
					// invalid-format message.
					throw ErrorFactory.CreateError("500", "The custom fields have an invalid format.", new object[0]);
				}
			}
		}

		private string GetKeyCode(string value)
		{
			// Only a value that both starts and ends with a double quote goes through
			// StringHelper.O(value, 1, Length - 1).
			if (!StringHelpers.mj(value) && value.IndexOf('"') == 0 && value.LastIndexOf('"') == value.Length - 1)
			{
				value = StringHelper.O(value, 1, value.Length - 1);
			}
			return value;
		}

		protected internal void WriteChildRows(string batchTable, string fieldName, string values, string batchItemID)
		{
			XmlPathNavigator xmlBuffer = new XmlPathNavigator();
			xmlBuffer.Qy(values);
			// The line key is lowercased, so the match on element names below ignores case.
			batchItemID = batchItemID.ToLower();
			string keyCodeBehaviour = this.GetBehaviorName(batchItemID);
			try
			{
				string str1 = string.Concat("/", batchTable);
				xmlBuffer.QL(str1);
				// Row indexes start at 1 in the path, while D is given the zero-based index num1 -
				// 1.
				int rowCount = xmlBuffer.P() + 1;
				for (int num1 = 1; num1 < rowCount; num1++)
				{
					xmlBuffer.QL(string.Concat(new object[] { str1, "/Row[", num1, "]" }));
					int num2 = xmlBuffer.P() + 1;
					bool flag1 = false;
					for (int num3 = 1; num3 < num2; num3++)
					{
						xmlBuffer.QL(string.Concat(new object[] { str1, "/Row[", num1, "]/[", num3, "]" }));
						this.Parameters.D(xmlBuffer.T(), StringHelpers.nn(xmlBuffer.m()), num1 - 1);
						if (xmlBuffer.T().ToLower().Equals(batchItemID))
						{
							flag1 = true;
						}
					}
					// The behavior is set only when GetBehaviorName recognised the key. A row that
					// contains the line-key element is marked "UPDATE", and a row without it is
					// marked "ADD". For example, a row with ItemLineId gives item_behavior UPDATE
					// at index 0.
					if (!keyCodeBehaviour.Equals(""))
					{
						if (flag1)
						{
							this.Parameters.D(keyCodeBehaviour, "UPDATE", num1 - 1);
						}
						else
						{
							this.Parameters.D(keyCodeBehaviour, "ADD", num1 - 1);
						}
					}
				}
			}
			catch (Exception)
			{
				// Any failure while reading the XML is reported as code "500", with fieldName
				// filling the {0} placeholder.
				throw ErrorFactory.CreateError("500", "The input for {0} could not be parsed.", new object[] { fieldName });
			}
		}

		/// <summary>
		/// Four entity names are shortened, and every other name is returned unchanged. The result
		/// is the prefix of the "&lt;name&gt;id" keys written by GetNextRowsToken and
		/// AddReferenceFields.
		/// </summary>
		protected internal string GetTransactionTypeName()
		{
			string str = this.EntityName;
			if (this.EntityName.Equals("BillPaymentCheck") || this.EntityName.Equals("BillPaymentCreditCard"))
			{
				str = "BillPayment";
			}
			else if (this.EntityName.Equals("CreditCardCredit"))
			{
				str = "CCCredit";
			}
			else if (this.EntityName.Equals("CreditCardCharge"))
			{
				str = "CCCharge";
			}
			return str;
		}

		/// <summary>
		/// Returns columnName unchanged when AGGREGATE is empty. Otherwise it returns
		/// StringHelpers.S applied to all three arguments.
		/// </summary>
		public string ReplaceIfSet(string columnName, string AGGREGATE, string RET)
		{
			string str = columnName;
			if (!StringHelpers.mj(AGGREGATE))
			{
				str = StringHelpers.S(columnName, AGGREGATE, RET);
			}
			return str;
		}

		protected internal string FormatDate(string valueInString)
		{
			return this.dateConverter.k(valueInString).Z("yyyy-MM-dd");
		}

		protected internal string FormatDateTime(string valueInString)
		{
			// Passes an empty format string, unlike the fixed yyyy-MM-dd pattern used in
			// FormatDate.
			return this.dateConverter.k(valueInString).Z("");
		}

		/// <summary>
		/// Holds the state for one child table. RowsXml collects the current row's elements, and
		/// TableXml collects the finished &lt;Row&gt; blocks. BuildOutputXml resets both after each
		/// use.
		/// </summary>
		protected internal sealed class ChildTableDefinition
		{
			public string TableName = "";

			public string AggregateColumn = "";

			public ValueMap ColumnLookup = new ValueMap();

			public XmlBuilder RowsXml = new XmlBuilder(512);

			public XmlBuilder TableXml = new XmlBuilder(512);

			public string ChildLineKey = "";
		}
	}
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace QuickBooksConnector
{
    /// <summary>
    /// One prepared SQL statement on a connection. A table the provider's operations serve (OperationTable) is run by them
    /// (see AdoStatement.Operations); any other is executed as qbXML requests: SELECT as XxxQueryRq (ID, Name/FullName and
    /// RefNumber conditions go to QuickBooks as filters; every condition is also applied to the returned records),
    /// INSERT as XxxAddRq, UPDATE as XxxModRq and DELETE as
    /// ListDelRq/TxnDelRq for each matching record. Records become rows: plain elements are columns of their name, ListID
    /// or TxnID is ID, a reference XxxRef gives XxxId and XxxName, an address gives Address_Part columns; line items are left out.
    /// </summary>
    internal sealed partial class AdoStatement
    {
        private static readonly string[] RefPrefixes =
        {
            "Account", "APAccount", "ARAccount", "AssetAccount", "BankAccount", "Class", "COGSAccount", "Currency", "Customer",
            "CustomerMsg", "CustomerSalesTaxCode", "CustomerType", "DepositToAccount", "Entity", "ExpenseAccount", "IncomeAccount",
            "Item", "ItemSalesTax", "JobType", "Parent", "PayeeEntity", "PaymentMethod", "PreferredVendor", "PriceLevel",
            "SalesRep", "SalesTaxCode", "ShipMethod", "Template", "Terms", "Vendor", "VendorType",
        };

        private readonly ConnectionBase connection;
        private readonly ParsedStatement statement;
        private int queryOptions;
        private List<QueryParameter> parameters = new List<QueryParameter>();

        public AdoStatement(ConnectionBase connection, string sql)
        {
            this.connection = connection;
            statement = StatementParser.Parse(sql);
        }

        public void SetQueryOption(int options)
        {
            queryOptions = options;
        }

        public ParsedStatement GetStatement()
        {
            return statement;
        }

        public void Close()
        {
        }

        public ResultSetWrapper ExecuteReader(ExpressionList<QueryParameter> queryParameters)
        {
            parameters = queryParameters == null ? new List<QueryParameter>() : new List<QueryParameter>(queryParameters);
            // A table whose statement the provider's operations run hands it to them.
            OperationTable operations = OperationTable.Find(statement.Table);
            ResultSetWrapper result = operations == null ? null : RunOperations(operations);
            if (result != null)
            {
                connection.lastResult["RecordsAffected"] = result.RecordsAffected;
                return result;
            }
            QbTable table = QbTable.Find(statement.Table);
            switch (statement.Kind)
            {
                case ParsedStatement.StatementKind.Select:
                    result = new ResultSetWrapper(Project(Select(table, null)), -1);
                    break;
                case ParsedStatement.StatementKind.Insert:
                    result = Insert(table);
                    break;
                case ParsedStatement.StatementKind.Update:
                    result = Update(table);
                    break;
                default:
                    result = Delete(table);
                    break;
            }
            connection.lastResult["RecordsAffected"] = result.RecordsAffected;
            return result;
        }

        // ---- SELECT ----

        /// <summary>The records matching the WHERE conditions as rows; rets (when given) receives each row's record element.</summary>
        private DataTable Select(QbTable table, List<XElement> rets)
        {
            StringBuilder rq = new StringBuilder();
            rq.Append('<').Append(table.Entity).Append("QueryRq requestID=\"1\">");
            rq.Append(ServerFilter(table));
            rq.Append("</").Append(table.Entity).Append("QueryRq>");
            List<XElement> records = Records(connection.ado.Send(rq.ToString()));

            DataTable result = new DataTable(statement.GetAlias());
            foreach (XElement record in records)
            {
                Dictionary<string, string> values = Flatten(record);
                if (!Matches(values))
                    continue;
                DataRow row = result.NewRow();
                foreach (KeyValuePair<string, string> v in values)
                {
                    if (!result.Columns.Contains(v.Key))
                        result.Columns.Add(v.Key, typeof(string));
                    row[v.Key] = v.Value;
                }
                result.Rows.Add(row);
                if (rets != null)
                    rets.Add(record);
            }
            if (!result.Columns.Contains("ID"))
                result.Columns.Add("ID", typeof(string)).SetOrdinal(0);
            return result;
        }

        /// <summary>The one filter QuickBooks applies: the first ID, Name/FullName (lists) or RefNumber (transactions) condition.</summary>
        private string ServerFilter(QbTable table)
        {
            foreach (ParsedStatement.Condition c in statement.Conditions)
            {
                object value = Resolve(c.Value);
                if (value == null)
                    continue;
                string text = Escape(Text(value));
                bool isName = !table.IsTxn && (Is(c.Column, "Name") || Is(c.Column, "FullName"));
                if (c.Operator == "=" && Is(c.Column, "ID"))
                    return "<" + table.IdElement + ">" + text + "</" + table.IdElement + ">";
                if (c.Operator == "=" && isName)
                    return "<FullName>" + text + "</FullName>";
                if (c.Operator == "=" && table.IsTxn && Is(c.Column, "RefNumber"))
                    return "<RefNumber>" + text + "</RefNumber>";
                if (c.Operator == "LIKE" && isName)
                {
                    string raw = Text(value);
                    string inner = raw.Trim('%');
                    if (inner.Length == 0 || inner.IndexOf('%') >= 0 || inner.IndexOf('_') >= 0)
                        continue;
                    string criterion = raw.StartsWith("%") && raw.EndsWith("%") ? "Contains" : raw.EndsWith("%") ? "StartsWith" : raw.StartsWith("%") ? "EndsWith" : null;
                    if (criterion == null)
                        return "<FullName>" + text + "</FullName>";
                    return "<NameFilter><MatchCriterion>" + criterion + "</MatchCriterion><Name>" + Escape(inner) + "</Name></NameFilter>";
                }
            }
            return "";
        }

        private bool Matches(Dictionary<string, string> values)
        {
            foreach (ParsedStatement.Condition c in statement.Conditions)
            {
                string actual = null;
                foreach (KeyValuePair<string, string> v in values)
                    if (Is(v.Key, c.Column))
                        actual = v.Value;
                object wanted = Resolve(c.Value);
                bool match;
                if (wanted == null)
                    match = actual == null;
                else if (actual == null)
                    match = false;
                else if (c.Operator == "LIKE")
                    match = Like(actual, Text(wanted));
                else
                    match = SameValue(actual, wanted);
                if (c.Operator == "<>")
                    match = !match && actual != null;
                if (!match)
                    return false;
            }
            return true;
        }

        private static bool SameValue(string actual, object wanted)
        {
            if (wanted is decimal || wanted is double || wanted is int || wanted is long || wanted is float || wanted is short)
            {
                decimal a;
                return decimal.TryParse(actual, NumberStyles.Any, CultureInfo.InvariantCulture, out a) && a == Convert.ToDecimal(wanted, CultureInfo.InvariantCulture);
            }
            return string.Equals(actual, Text(wanted), StringComparison.OrdinalIgnoreCase);
        }

        private static bool Like(string actual, string pattern)
        {
            string regex = "^" + Regex.Escape(pattern).Replace("%", ".*").Replace("_", ".") + "$";
            return Regex.IsMatch(actual, regex, RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }

        /// <summary>Keeps the selected columns in their order (a column no record has stays empty) and applies ORDER BY.</summary>
        private DataTable Project(DataTable rows)
        {
            if (!string.IsNullOrEmpty(statement.OrderBy))
            {
                string column = statement.OrderBy.Split(' ')[0];
                if (!rows.Columns.Contains(column))
                    rows.Columns.Add(column, typeof(string));
                DataView view = new DataView(rows);
                view.Sort = "[" + rows.Columns[column].ColumnName + "]" + (statement.OrderBy.EndsWith(" DESC") ? " DESC" : "");
                rows = view.ToTable(rows.TableName);
            }
            if (statement.Columns.Count == 0)
                return rows;
            DataTable result = new DataTable(rows.TableName);
            foreach (string c in statement.Columns)
                result.Columns.Add(rows.Columns.Contains(c) ? rows.Columns[c].ColumnName : c, typeof(string));
            foreach (DataRow r in rows.Rows)
            {
                DataRow row = result.NewRow();
                for (int i = 0; i < statement.Columns.Count; i++)
                    if (rows.Columns.Contains(statement.Columns[i]))
                        row[i] = r[statement.Columns[i]];
                result.Rows.Add(row);
            }
            return result;
        }

        // ---- INSERT / UPDATE / DELETE ----

        private ResultSetWrapper Insert(QbTable table)
        {
            List<KeyValuePair<string, object>> values = new List<KeyValuePair<string, object>>();
            for (int i = 0; i < statement.Columns.Count; i++)
                values.Add(new KeyValuePair<string, object>(statement.Columns[i], Resolve(statement.Values[i])));

            string entity = table.Entity;
            string rq = "<" + entity + "AddRq requestID=\"1\"><" + entity + "Add>" + Elements(values.Where(v => !Is(v.Key, "ID"))) + "</" + entity + "Add></" + entity + "AddRq>";
            XElement added = Records(connection.ado.Send(rq)).First();
            DataTable result = new DataTable(statement.GetAlias());
            Dictionary<string, string> row = Flatten(added);
            foreach (string column in row.Keys)
                result.Columns.Add(column, typeof(string));
            result.Rows.Add(row.Values.Cast<object>().ToArray());
            connection.lastResult["ID"] = row.ContainsKey("ID") ? row["ID"] : null;
            return new ResultSetWrapper(result, 1);
        }

        private ResultSetWrapper Update(QbTable table)
        {
            List<XElement> rets = new List<XElement>();
            DataTable rows = Select(table, rets);
            List<KeyValuePair<string, object>> values = statement.Sets.Select(s => new KeyValuePair<string, object>(s.Key, Resolve(s.Value))).ToList();
            int count = 0;
            for (int i = 0; i < rets.Count; i++)
            {
                string entity = RetEntity(rets[i]);
                string rq = "<" + entity + "ModRq requestID=\"1\"><" + entity + "Mod><" + table.IdElement + ">" + Escape(rows.Rows[i]["ID"].ToString()) + "</" + table.IdElement + "><EditSequence>"
                    + Escape((string)rets[i].Element("EditSequence") ?? "") + "</EditSequence>" + Elements(values.Where(v => !Is(v.Key, "ID"))) + "</" + entity + "Mod></" + entity + "ModRq>";
                connection.ado.Send(rq);
                count++;
            }
            return new ResultSetWrapper(new DataTable(statement.GetAlias()), count);
        }

        private ResultSetWrapper Delete(QbTable table)
        {
            List<XElement> rets = new List<XElement>();
            DataTable rows = Select(table, rets);
            string kind = table.IsTxn ? "Txn" : "List";
            for (int i = 0; i < rets.Count; i++)
            {
                string rq = "<" + kind + "DelRq requestID=\"1\"><" + kind + "DelType>" + RetEntity(rets[i]) + "</" + kind + "DelType><" + table.IdElement + ">"
                    + Escape(rows.Rows[i]["ID"].ToString()) + "</" + table.IdElement + "></" + kind + "DelRq>";
                connection.ado.Send(rq);
            }
            return new ResultSetWrapper(new DataTable(statement.GetAlias()), rets.Count);
        }

        /// <summary>
        /// Request elements for column values: XxxName / XxxId of a reference become XxxRef/FullName / ListID, Part_Sub becomes
        /// Part/Sub; others an element of the column's name. Columns sharing a parent are kept in one parent element.
        /// </summary>
        private static string Elements(IEnumerable<KeyValuePair<string, object>> values)
        {
            List<KeyValuePair<string, List<KeyValuePair<string, string>>>> groups = new List<KeyValuePair<string, List<KeyValuePair<string, string>>>>();
            StringBuilder plain = new StringBuilder();
            foreach (KeyValuePair<string, object> v in values)
            {
                if (v.Value == null)
                    continue;
                string parent = null, child = null;
                string column = v.Key;
                int underscore = column.IndexOf('_');
                if (underscore > 0)
                {
                    parent = column.Substring(0, underscore);
                    child = column.Substring(underscore + 1);
                }
                else
                {
                    foreach (string prefix in RefPrefixes)
                    {
                        if (string.Equals(column, prefix + "Name", StringComparison.OrdinalIgnoreCase))
                        {
                            parent = prefix + "Ref";
                            child = "FullName";
                        }
                        else if (string.Equals(column, prefix + "Id", StringComparison.OrdinalIgnoreCase))
                        {
                            parent = prefix + "Ref";
                            child = "ListID";
                        }
                    }
                }
                if (parent == null)
                {
                    plain.Append('<').Append(column).Append('>').Append(Escape(Text(v.Value))).Append("</").Append(column).Append('>');
                    continue;
                }
                List<KeyValuePair<string, string>> children = groups.Where(g => g.Key == parent).Select(g => g.Value).FirstOrDefault();
                if (children == null)
                {
                    children = new List<KeyValuePair<string, string>>();
                    groups.Add(new KeyValuePair<string, List<KeyValuePair<string, string>>>(parent, children));
                }
                children.Add(new KeyValuePair<string, string>(child, Text(v.Value)));
            }
            StringBuilder s = new StringBuilder(plain.ToString());
            foreach (KeyValuePair<string, List<KeyValuePair<string, string>>> g in groups)
            {
                s.Append('<').Append(g.Key).Append('>');
                foreach (KeyValuePair<string, string> c in g.Value)
                    s.Append('<').Append(c.Key).Append('>').Append(Escape(c.Value)).Append("</").Append(c.Key).Append('>');
                s.Append("</").Append(g.Key).Append('>');
            }
            return s.ToString();
        }

        // ---- helpers ----

        /// <summary>The record elements (XxxRet) in a response element's content.</summary>
        private static List<XElement> Records(string content)
        {
            return XElement.Parse("<Records>" + content + "</Records>").Elements().ToList();
        }

        /// <summary>The object kind of a returned record: CustomerRet gives Customer, ItemServiceRet ItemService.</summary>
        private static string RetEntity(XElement ret)
        {
            string name = ret.Name.LocalName;
            return name.EndsWith("Ret") ? name.Substring(0, name.Length - 3) : name;
        }

        private static Dictionary<string, string> Flatten(XElement record)
        {
            Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (XElement e in record.Elements())
            {
                string name = e.Name.LocalName;
                if (name.EndsWith("LineRet") || name.EndsWith("LineGroupRet") || name == "DataExtRet" || name == "LinkedTxn")
                    continue;
                if (!e.HasElements)
                {
                    string column = name == "ListID" || name == "TxnID" ? "ID" : name;
                    if (!values.ContainsKey(column))
                        values[column] = e.Value;
                }
                else if (name.EndsWith("Ref"))
                {
                    string prefix = name.Substring(0, name.Length - 3);
                    values[prefix + "Id"] = (string)e.Element("ListID");
                    values[prefix + "Name"] = (string)e.Element("FullName");
                }
                else
                {
                    foreach (XElement part in e.Elements())
                        if (!part.HasElements)
                            values[name + "_" + part.Name.LocalName] = part.Value;
                }
            }
            return values;
        }

        private object Resolve(ParsedStatement.Value value)
        {
            if (value.Parameter == null)
                return value.Literal;
            QueryParameter found = null;
            if (value.Parameter.StartsWith("?"))
            {
                int index = int.Parse(value.Parameter.Substring(1), CultureInfo.InvariantCulture);
                if (index < parameters.Count)
                    found = parameters[index];
            }
            else
                found = parameters.FirstOrDefault(p => string.Equals(p.Name, value.Parameter, StringComparison.OrdinalIgnoreCase));
            if (found == null)
                throw new QbErrorException(500, "No value was given for the parameter @" + value.Parameter + ".");
            return found.Value;
        }

        /// <summary>A value as qbXML text: numbers invariant, booleans true/false, dates yyyy-MM-dd.</summary>
        private static string Text(object value)
        {
            if (value is bool)
                return (bool)value ? "true" : "false";
            if (value is DateTime)
                return new DateTimeTicks((DateTime)value).ToString();
            if (value is IFormattable)
                return ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture);
            return value.ToString();
        }

        private static string Escape(string text)
        {
            return XmlResponseReader.EscapeXml(text);
        }

        private static bool Is(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }
    }
}

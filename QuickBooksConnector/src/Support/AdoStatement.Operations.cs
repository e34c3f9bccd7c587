using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace QuickBooksConnector
{
    /// <summary>
    /// A statement on a table the provider's operations serve: its columns and values become the operation's inputs (a
    /// column is the input of its name, ignoring case; the rows of an INSERT give one value each to the list inputs such as
    /// itemname#, the lines) and the rows the operation answers with become the result (an output is the column of its
    /// name; a list output is a column of the line-item table only). SELECT runs the table's search (or, for ID = value,
    /// its get) and keeps the rows matching every condition; UPDATE and DELETE run the modify or delete operation for each
    /// matching row's id.
    /// </summary>
    internal sealed partial class AdoStatement
    {
        /// <summary>The result of the statement through the table's operations, or null when none serves this statement.</summary>
        private ResultSetWrapper RunOperations(OperationTable operations)
        {
            switch (statement.Kind)
            {
                case ParsedStatement.StatementKind.Select:
                    DataTable rows = SelectThrough(operations);
                    return rows == null ? null : new ResultSetWrapper(Project(rows), -1);
                case ParsedStatement.StatementKind.Insert:
                    return operations.Insert == null ? null : InsertThrough(operations);
                case ParsedStatement.StatementKind.Update:
                    return operations.Update == null ? null : ForEachMatch(operations, operations.Update, true);
                default:
                    return operations.Delete == null ? null : ForEachMatch(operations, operations.Delete, false);
            }
        }

        /// <summary>The input every call gets: the connection to QuickBooks.</summary>
        private RequestParams BaseInputs()
        {
            RequestParams inputs = new RequestParams();
            inputs.Ho("conn", connection.ado.BuildConnectorString());
            return inputs;
        }

        /// <summary>
        /// The rows matching the WHERE conditions, or null when the table has no operation for it (a table with no search
        /// reads ID = value through its get, Name = value through its get by name).
        /// </summary>
        private DataTable SelectThrough(OperationTable operations)
        {
            IList<IRequestParams> answer;
            ParsedStatement.Condition byId = statement.Conditions.FirstOrDefault(c => c.Operator == "=" && Is(c.Column, "ID"));
            ParsedStatement.Condition byName = statement.Conditions.FirstOrDefault(c => c.Operator == "=" && Is(c.Column, "Name"));
            OperationTable.Operation used;
            RequestParams inputs = BaseInputs();
            inputs.Ho("outputitem", operations.OutputItem);
            if (byId != null && operations.Get != null)
            {
                used = operations.Get;
                inputs.Ho("id", Text(Resolve(byId.Value)));
            }
            else if (operations.Search == null && operations.GetByName != null && byName != null)
            {
                used = operations.GetByName;
                inputs.Ho("name", Text(Resolve(byName.Value)));
            }
            else if (operations.Search != null)
            {
                used = operations.Search;
                ICollection<string> known = used.Inputs();
                foreach (ParsedStatement.Condition c in statement.Conditions)
                {
                    object value = Resolve(c.Value);
                    if (c.Operator == "=" && value != null && known.Contains(c.Column))
                        inputs.Ho(c.Column.ToLowerInvariant(), Text(value));
                }
            }
            else
                return null;
            answer = used.Run(inputs);

            bool lines = operations.ListRows;
            DataTable result = new DataTable(statement.GetAlias());
            foreach (IRequestParams row in answer)
            {
                Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (string name in row.XR("*"))
                    if (name != "rows@next" && (lines || !((RequestParams)row).IsList(name)))
                        values[name] = row.Xj(name);
                if (!Matches(values))
                    continue;
                DataRow r = result.NewRow();
                foreach (KeyValuePair<string, string> v in values)
                {
                    if (!result.Columns.Contains(v.Key))
                        result.Columns.Add(v.Key, typeof(string));
                    r[v.Key] = (object)v.Value ?? DBNull.Value;
                }
                result.Rows.Add(r);
            }
            if (!result.Columns.Contains("id"))
                result.Columns.Add("id", typeof(string));
            result.Columns["id"].SetOrdinal(0);
            return result;
        }

        private ResultSetWrapper InsertThrough(OperationTable operations)
        {
            RequestParams inputs = BaseInputs();
            ICollection<string> lists = operations.Insert.ListInputs();
            for (int j = 0; j < statement.Rows.Count; j++)
                for (int i = 0; i < statement.Columns.Count; i++)
                {
                    object value = Resolve(statement.Rows[j][i]);
                    string name = statement.Columns[i].ToLowerInvariant();
                    if (value == null)
                        continue;
                    if (lists.Contains(name))
                        inputs.D(name, Text(value), j);
                    else if (j == 0)
                        inputs.Ho(name, Text(value));
                }
            IList<IRequestParams> answer = operations.Insert.Run(inputs);
            DataTable result = new DataTable(statement.GetAlias());
            result.Columns.Add("id", typeof(string));
            if (answer.Count > 0)
            {
                DataRow row = result.NewRow();
                foreach (string name in answer[0].XR("*"))
                {
                    if (name == "rows@next" || ((RequestParams)answer[0]).IsList(name))
                        continue;
                    if (!result.Columns.Contains(name))
                        result.Columns.Add(name, typeof(string));
                    row[name] = (object)answer[0].Xj(name) ?? DBNull.Value;
                }
                result.Rows.Add(row);
            }
            connection.lastResult["ID"] = result.Rows.Count > 0 && !(result.Rows[0]["id"] is DBNull) ? result.Rows[0]["id"] : null;
            return new ResultSetWrapper(result, 1);
        }

        /// <summary>Runs the operation for each matching row's id (with the SET columns as inputs for a modify).</summary>
        private ResultSetWrapper ForEachMatch(OperationTable operations, OperationTable.Operation operation, bool withSets)
        {
            DataTable rows = SelectThrough(operations);
            if (rows == null)
                return null;
            int count = 0;
            foreach (string id in rows.Rows.Cast<DataRow>().Select(r => r["id"] as string).Where(i => i != null).Distinct().ToList())
            {
                RequestParams inputs = BaseInputs();
                inputs.Ho("id", id);
                if (withSets)
                    foreach (KeyValuePair<string, ParsedStatement.Value> set in statement.Sets)
                    {
                        object value = Resolve(set.Value);
                        if (value != null && !Is(set.Key, "ID"))
                            inputs.Ho(set.Key.ToLowerInvariant(), Text(value));
                    }
                operation.Run(inputs);
                count++;
            }
            return new ResultSetWrapper(new DataTable(statement.GetAlias()), count);
        }
    }
}

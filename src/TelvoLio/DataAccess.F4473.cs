using Dapper;
using TelvoLio.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;

namespace TelvoLio
{
    /// <summary>
    /// The 4473 records (table F4473) and their status rows (table Status, keyed by the 4473's id), as the state
    /// background-check windows read and write them. Written from their callers.
    /// </summary>
    public partial class DataAccess
    {
        /// <summary>The 4473 with this id; null when there is none.</summary>
        public F4473 GetF4473(int id)
        {
            using (IDbConnection dbConnection = new SqlConnection(this.ConnectionString))
            {
                return dbConnection.Query<F4473>("SELECT * FROM F4473 WHERE id = @id", new { id = id }).FirstOrDefault();
            }
        }

        /// <summary>Writes every field of the record that has a column in F4473 to its row; true when a row changed.</summary>
        public bool UpdateF4473(F4473 record)
        {
            try
            {
                return UpdateModelRow("F4473", "id", record.id, record) > 0;
            }
            catch (Exception ex)
            {
                WriteEventLogEntry(ex.ToString(), MethodBase.GetCurrentMethod().Name, 1);
                return false;
            }
        }

        /// <summary>A new record (id 0) is inserted and gets its id; a stored one is updated. True when it was written.</summary>
        public bool SaveF4473(F4473 record)
        {
            if (record.id != 0)
            {
                return UpdateF4473(record);
            }
            try
            {
                record.id = InsertModelRow("F4473", "id", record);
                return record.id > 0;
            }
            catch (Exception ex)
            {
                WriteEventLogEntry(ex.ToString(), MethodBase.GetCurrentMethod().Name, 1);
                return false;
            }
        }

        /// <summary>The stored state of the record (read again by its id); null when it is no longer stored.</summary>
        public F4473 RefreshF4473(F4473 record)
        {
            return GetF4473(record.id);
        }

        /// <summary>Removes the 4473 and its status row; true when the 4473 was there.</summary>
        public bool DeleteF4473(int id)
        {
            try
            {
                using (IDbConnection dbConnection = new SqlConnection(this.ConnectionString))
                {
                    int rows = dbConnection.Execute("DELETE FROM F4473 WHERE id = @id", new { id = id });
                    dbConnection.Execute("DELETE FROM Status WHERE id = @id", new { id = id });
                    return rows > 0;
                }
            }
            catch (Exception ex)
            {
                WriteEventLogEntry(ex.ToString(), MethodBase.GetCurrentMethod().Name, 1);
                return false;
            }
        }

        /// <summary>
        /// Records a check result on the 4473's status row (status code, its text and when it was given); the row is made
        /// when there is none. True when it was written.
        /// </summary>
        public bool UpdateNICSStatus(int id, int status, string statusText, DateTime statusDate)
        {
            string sql = @"IF EXISTS (SELECT 1 FROM Status WHERE id = @id)
    UPDATE Status SET status = @status, status_text = @statusText, StatusDate = @statusDate, Updated = @statusDate WHERE id = @id
ELSE
    INSERT INTO Status (id, status, status_text, StatusDate, Updated) VALUES (@id, @status, @statusText, @statusDate, @statusDate)";
            try
            {
                using (IDbConnection dbConnection = new SqlConnection(this.ConnectionString))
                {
                    return dbConnection.Execute(sql, new { id = id, status = status, statusText = statusText, statusDate = statusDate }) > 0;
                }
            }
            catch (Exception ex)
            {
                WriteEventLogEntry(ex.ToString(), MethodBase.GetCurrentMethod().Name, 1);
                return false;
            }
        }

        /// <summary>The status row of the 4473; null when there is none.</summary>
        public Status_Model GetStatus(int id)
        {
            return GetStatusModels(id).FirstOrDefault();
        }

        /// <summary>The status rows of the 4473, as a list (none or one).</summary>
        public List<Status_Model> GetStatusModels(int id)
        {
            using (IDbConnection dbConnection = new SqlConnection(this.ConnectionString))
            {
                return dbConnection.Query<Status_Model>("SELECT * FROM Status WHERE id = @id", new { id = id }).ToList();
            }
        }

        /// <summary>Writes the status row (keyed by the 4473's id): updated when it is there, else inserted.</summary>
        public void SaveStatus(Status_Model record)
        {
            try
            {
                if (UpdateModelRow("Status", "id", record.id, record) == 0)
                {
                    InsertModelRow("Status", null, record);
                }
            }
            catch (Exception ex)
            {
                WriteEventLogEntry(ex.ToString(), MethodBase.GetCurrentMethod().Name, 1);
            }
        }

        /// <summary>Removes a status row; true when it was there.</summary>
        public bool DeleteStatus(int id)
        {
            try
            {
                using (IDbConnection dbConnection = new SqlConnection(this.ConnectionString))
                {
                    return dbConnection.Execute("DELETE FROM Status WHERE id = @id", new { id = id }) > 0;
                }
            }
            catch (Exception ex)
            {
                WriteEventLogEntry(ex.ToString(), MethodBase.GetCurrentMethod().Name, 1);
                return false;
            }
        }

        /// <summary>The check's status text of the 4473 (its status row's status_text); empty when there is none.</summary>
        public string GetNICSStatus(int id)
        {
            using (IDbConnection dbConnection = new SqlConnection(this.ConnectionString))
            {
                return dbConnection.ExecuteScalar<string>("SELECT status_text FROM Status WHERE id = @id", new { id = id }) ?? string.Empty;
            }
        }

        /// <summary>The NICS transaction number (column NTN) of the 4473; empty when there is none.</summary>
        public string GetNICSTransactionNumber(int id)
        {
            using (IDbConnection dbConnection = new SqlConnection(this.ConnectionString))
            {
                return dbConnection.ExecuteScalar<string>("SELECT NTN FROM F4473 WHERE id = @id", new { id = id }) ?? string.Empty;
            }
        }

        /// <summary>The firearms put on the 4473 (TempFirearm rows of its current4473id) that are marked selected.</summary>
        public List<TempFirearm_Model> GetSelectedFirearms(int id)
        {
            using (IDbConnection dbConnection = new SqlConnection(this.ConnectionString))
            {
                return dbConnection.Query<TempFirearm_Model>("SELECT * FROM [dbo].[TempFirearm] WHERE [current4473id] = @current4473id AND [Selected] = 1",
                    new { current4473id = id }).ToList();
            }
        }

        /// <summary>Marks the temp firearm (by its TempFirearmNumber) selected or not.</summary>
        public void UpdateTempFirearmSelected(int tempFirearmNumber, bool selected)
        {
            using (IDbConnection dbConnection = new SqlConnection(this.ConnectionString))
            {
                dbConnection.Execute("UPDATE [dbo].[TempFirearm] SET [Selected] = @selected WHERE [TempFirearmNumber] = @tempFirearmNumber",
                    new { selected = selected, tempFirearmNumber = tempFirearmNumber });
            }
        }

        /// <summary>The columns of a table (read from an empty select).</summary>
        private List<string> TableColumns(IDbConnection dbConnection, string table)
        {
            using (IDataReader reader = dbConnection.ExecuteReader("SELECT * FROM [" + table + "] WHERE 1 = 0"))
            {
                List<string> columns = new List<string>();
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    columns.Add(reader.GetName(i));
                }
                return columns;
            }
        }

        /// <summary>The record's readable property for a column: the one of the same name, else one whose name differs only in case.</summary>
        private static PropertyInfo ColumnProperty(object record, string column)
        {
            PropertyInfo[] properties = record.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
            return properties.FirstOrDefault(p => p.CanRead && p.GetIndexParameters().Length == 0 && p.Name == column)
                ?? properties.FirstOrDefault(p => p.CanRead && p.GetIndexParameters().Length == 0 && string.Equals(p.Name, column, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The property's value for its column; an unset date (DateTime.MinValue, out of the server's range) goes as NULL.</summary>
        private static object ColumnValue(PropertyInfo property, object record)
        {
            object value = property.GetValue(record, null);
            if (value is DateTime && (DateTime)value == DateTime.MinValue)
            {
                return null;
            }
            return value;
        }

        /// <summary>Updates the table's row whose key column holds keyValue from the record's fields; returns the rows changed.</summary>
        private int UpdateModelRow(string table, string keyColumn, object keyValue, object record)
        {
            using (IDbConnection dbConnection = new SqlConnection(this.ConnectionString))
            {
                dbConnection.Open();
                DynamicParameters parameters = new DynamicParameters();
                List<string> sets = new List<string>();
                int n = 0;
                foreach (string column in TableColumns(dbConnection, table))
                {
                    PropertyInfo property = ColumnProperty(record, column);
                    if (property == null || string.Equals(column, keyColumn, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    sets.Add("[" + column + "] = @p" + n);
                    parameters.Add("p" + n, ColumnValue(property, record));
                    n++;
                }
                if (sets.Count == 0)
                {
                    return 0;
                }
                parameters.Add("key", keyValue);
                return dbConnection.Execute("UPDATE [" + table + "] SET " + string.Join(", ", sets) + " WHERE [" + keyColumn + "] = @key", parameters);
            }
        }

        /// <summary>
        /// Inserts the record's fields as a new row of the table; an identity key column (identityColumn) is left to the
        /// server and its new value returned (0 when there is none).
        /// </summary>
        private int InsertModelRow(string table, string identityColumn, object record)
        {
            using (IDbConnection dbConnection = new SqlConnection(this.ConnectionString))
            {
                dbConnection.Open();
                DynamicParameters parameters = new DynamicParameters();
                List<string> columns = new List<string>();
                List<string> values = new List<string>();
                int n = 0;
                foreach (string column in TableColumns(dbConnection, table))
                {
                    PropertyInfo property = ColumnProperty(record, column);
                    if (property == null || (identityColumn != null && string.Equals(column, identityColumn, StringComparison.OrdinalIgnoreCase)))
                    {
                        continue;
                    }
                    columns.Add("[" + column + "]");
                    values.Add("@p" + n);
                    parameters.Add("p" + n, ColumnValue(property, record));
                    n++;
                }
                string sql = "INSERT INTO [" + table + "] (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", values) + ");";
                if (identityColumn == null)
                {
                    dbConnection.Execute(sql, parameters);
                    return 0;
                }
                return Convert.ToInt32(dbConnection.ExecuteScalar(sql + " SELECT CAST(SCOPE_IDENTITY() AS int);", parameters));
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace TelvoLio.Core.UI
{
    /// <summary>Program-wide values and steps the windows call (written from their callers).</summary>
    internal static class Program
    {
        /// <summary>The program's name, under which its windows open their database connection.</summary>
        public static string ProgramName
        {
            get { return Application.ProductName; }
        }

        public static readonly MsSqlTables MsSql = new MsSqlTables();

        public static readonly TableSchemas Schema = new TableSchemas();

        public static readonly ProgramLanguage Language = new ProgramLanguage();

        public static readonly ProgramWindows Windows = new ProgramWindows();

        /// <summary>Shows the help topic of a window.</summary>
        public static void ShowHelp(string topic)
        {
            new TelvoLio.WebHelp.HelpForm(topic).Show();
        }
    }

    /// <summary>Writes the rows of a table to the SQL Server table of its name (the table's TableName).</summary>
    internal class MsSqlTables
    {
        /// <summary>Sets a column of a row, adding the column to the table when it has none of that name.</summary>
        public void SetValue(DataRow row, string column, object value)
        {
            if (!row.Table.Columns.Contains(column))
                row.Table.Columns.Add(column, value == null ? typeof(object) : value.GetType());
            row[column] = value ?? DBNull.Value;
        }

        /// <summary>Inserts every row of the table; true when all were stored.</summary>
        public bool Insert(DBConnect database, DataTable table, bool identityInsert)
        {
            string columns = string.Join(", ", table.Columns.Cast<DataColumn>().Select(c => "[" + c.ColumnName + "]"));
            string values = string.Join(", ", table.Columns.Cast<DataColumn>().Select(c => "@p" + c.Ordinal));
            return Run(table, "INSERT INTO " + TableName(table) + " (" + columns + ") VALUES (" + values + ")");
        }

        /// <summary>Updates every row of the table by its Id column; true when all were stored.</summary>
        public bool Update(DBConnect database, DataTable table, bool identityInsert)
        {
            string sets = string.Join(", ", table.Columns.Cast<DataColumn>().Where(c => c.ColumnName != "Id").Select(c => "[" + c.ColumnName + "] = @p" + c.Ordinal));
            return Run(table, "UPDATE " + TableName(table) + " SET " + sets + " WHERE [Id] = @p" + table.Columns["Id"].Ordinal);
        }

        private static string TableName(DataTable table)
        {
            return string.Join(".", table.TableName.Split('.').Select(part => "[" + part.Replace("]", "]]") + "]"));
        }

        private static bool Run(DataTable table, string sql)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(SecretProvider.GetLocalSqlServerString()))
                {
                    connection.Open();
                    foreach (DataRow row in table.Rows)
                    {
                        using (SqlCommand command = new SqlCommand(sql, connection))
                        {
                            foreach (DataColumn column in table.Columns)
                                command.Parameters.AddWithValue("@p" + column.Ordinal, row[column]);
                            command.ExecuteNonQuery();
                        }
                    }
                }
                return true;
            }
            catch (SqlException)
            {
                return false;
            }
        }
    }

    /// <summary>Tables shaped for a new entry.</summary>
    internal class TableSchemas
    {
        /// <summary>The event log entry with the id (DBConnect.GetEventByID) with a new row added for the entry to be written.</summary>
        public DataTable SubjectType(DBConnect database, int id)
        {
            DataTable table = database.GetEventByID(id);
            table.Rows.Add(table.NewRow());
            return table;
        }
    }

    /// <summary>The texts of the program's messages.</summary>
    internal class ProgramLanguage
    {
        public readonly ProgramStrings Strings = new ProgramStrings();
    }

    internal class ProgramStrings
    {
        public string RecordOf { get { return "Record of"; } }
        public string SavedSuccessfully { get { return "saved successfully."; } }
        public string WasNotSavedSuccessfully { get { return "was not saved successfully."; } }
        public string UpdatedSuccessfully { get { return "updated successfully."; } }
        public string WasNotUpdatedSuccessfully { get { return "was not updated successfully."; } }
    }

    /// <summary>The program's windows.</summary>
    internal class ProgramWindows
    {
        /// <summary>Brings the main window forward after one of its windows closed.</summary>
        public void ShowMain(Form closed)
        {
            Form main = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is RibbonFormMain);
            if (main != null)
                main.Activate();
        }
    }
}

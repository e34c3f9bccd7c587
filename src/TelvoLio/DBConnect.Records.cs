using System.Data;
using System.Data.SqlClient;

namespace TelvoLio
{
    /// <summary>
    /// Record reads and writes of the edit windows (written from their callers). A table read here is named after its
    /// database table, so SqlUpdateDataTable can write its changes back.
    /// </summary>
    public partial class DBConnect
    {
        /// <summary>The firearm with the id (EditFirearmForm).</summary>
        public DataTable LoadFirearm(int id)
        {
            return ReadById("SELECT * FROM firearms WHERE id = @id", "firearms", id);
        }

        /// <summary>The event log entry with the id (EventEditForm: table event_log_table, key event_logid).</summary>
        public DataTable GetEventByID(int id)
        {
            return ReadById("SELECT * FROM event_log_table WHERE event_logid = @id", "event_log_table", id);
        }

        /// <summary>The identification type with the id (EditIDForm).</summary>
        public DataTable GetIDFullDataById(int id)
        {
            return ReadById("SELECT * FROM identificationtype WHERE id = @id", "identificationtype", id);
        }

        /// <summary>The identification type table holding the row with the id (none for an id no row has), to add a row to.</summary>
        public DataTable pgtbl(int id)
        {
            return GetIDFullDataById(id);
        }

        /// <summary>Writes the new rows of a table read here.</summary>
        public bool save(DataTable table, bool manufacturing)
        {
            return SqlUpdateDataTable(table, manufacturing);
        }

        /// <summary>Writes the changed rows of a table read here.</summary>
        public bool update(DataTable table, bool manufacturing)
        {
            return SqlUpdateDataTable(table, manufacturing);
        }

        private DataTable ReadById(string sql, string tableName, int id)
        {
            DataTable table = new DataTable(tableName);
            if (TryOpen())
            {
                try
                {
                    SqlDataAdapter adapter = new SqlDataAdapter(sql, connection);
                    adapter.SelectCommand.Parameters.AddWithValue("@id", id);
                    adapter.Fill(table);
                }
                finally { CloseConnection(); }
            }
            return table;
        }
    }
}

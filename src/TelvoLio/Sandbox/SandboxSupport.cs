using System.Data;

namespace TelvoLio.Sandbox
{
    /// <summary>The store the firearm grid is filled for (ClientSession.CompanyId): the program's store record.</summary>
    internal static class ClientSession
    {
        public static int CompanyId
        {
            get
            {
                using (var data = new DataAccess())
                    return data.GetStore().id;
            }
        }
    }

    /// <summary>The firearm grid's table steps (Utilities.X in its code).</summary>
    internal static class Utilities
    {
        /// <summary>The store's firearm records, the query's values bound as DBConnect binds them.</summary>
        public static DataTable GetFirearmTableInfo(DBConnect db, int companyId, int para_int_2, int para_int_3, string para_string_1, string para_string_2, string para_string_3, bool purgeEmpty)
        {
            return db.Select("SELECT * FROM firearms", companyId, para_int_2, para_string_1, para_string_2, para_string_3, purgeEmpty);
        }

        /// <summary>A text column added to the table when it has none of that name.</summary>
        public static void AddColumn(DataTable table, string name)
        {
            if (!table.Columns.Contains(name))
                table.Columns.Add(name, typeof(string));
        }
    }
}

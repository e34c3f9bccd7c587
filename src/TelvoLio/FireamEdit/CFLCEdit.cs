using System.Data.SqlClient;

namespace TelvoLio.FireamEdit
{
    /// <summary>
    /// Edits the CFLC numbers of the firearms (firearms.cflc, Firearm_Model.cflc): find the firearms whose serial
    /// number starts with the typed text, change their CFLC in the grid and save them back.
    /// </summary>
    public class CFLCEdit : ColumnEditForm
    {
        public CFLCEdit() : base("CFLCEdit", "CFLC", "cflc", "firearm(s)")
        {
        }

        protected override SqlCommand FindCommand(string text, SqlConnection connection)
        {
            SqlCommand select = new SqlCommand("SELECT id, serialnumber, manufacturer, model, cflc FROM firearms WHERE serialnumber LIKE @serialnumber + '%'", connection);
            select.Parameters.AddWithValue("@serialnumber", text);
            return select;
        }
    }
}

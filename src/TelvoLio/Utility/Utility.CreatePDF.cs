using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using TelvoLio.Models;

namespace TelvoLio.Utility
{
    /// <summary>
    /// The look-ups CreatePDF.createForm4 makes as Utility.Utility.getX: the store, its licence's FFL list
    /// entry, the firearm's NFA record (maker and lengths), the CLEO, the state of the licensee's address.
    /// Each gives an empty record when nothing is found, as the form filler tests the record's fields.
    /// </summary>
    public static partial class Utility
    {
        public static Store_Model getCurrentStoreDetail(DataAccess database)
        {
            return database.GetStore();
        }

        /// <summary>The FFL list entry of a licence's region, district and county parts.</summary>
        public static FFL_List_Model getFFLBySplit(DataAccess database, string region, string district, string county)
        {
            return First<FFL_List_Model>(database, "SELECT * FROM FFL_List WHERE Lic_Regn = @region AND Lic_Dist = @district AND Lic_Cnty = @county", new { region, district, county });
        }

        /// <summary>The NFA record (firearms_nfa) by its id.</summary>
        public static Firearms_NFA_Model getNFArmByID(DataAccess database, int id)
        {
            return First<Firearms_NFA_Model>(database, "SELECT *, FirearmID AS Firearm_Id FROM firearms_nfa WHERE id = @id", new { id });
        }

        /// <summary>The NFA record (firearms_nfa) of a firearm.</summary>
        public static Firearms_NFA_Model getNFArmByType(DataAccess database, int firearmId)
        {
            return First<Firearms_NFA_Model>(database, "SELECT *, FirearmID AS Firearm_Id FROM firearms_nfa WHERE FirearmID = @firearmId", new { firearmId });
        }

        /// <summary>The law enforcement officer (Leos) of the id the NFA information names.</summary>
        public static Leos_Model getLeoByID(DataAccess database, string id)
        {
            int leoId;
            return int.TryParse(id, out leoId) ? First<Leos_Model>(database, "SELECT * FROM Leos WHERE Leo_Id = @leoId", new { leoId }) : new Leos_Model();
        }

        /// <summary>The state of a code or name (State).</summary>
        public static State_Model getStateByName(DataAccess database, string name)
        {
            return First<State_Model>(database, "SELECT * FROM State WHERE State_Code = @name OR State_Name = @name", new { name });
        }

        public static string cleanFileName(string fileName)
        {
            return CreatePDF.CleanFileName(fileName);
        }

        /// <summary>The store's licence type (Global._LicenseType).</summary>
        public static string getCurrentLicenseType()
        {
            return Global._LicenseType;
        }

        private static T First<T>(DataAccess database, string query, object values) where T : new()
        {
            using (IDbConnection connection = new SqlConnection(database.ConnectionString))
            {
                return connection.Query<T>(query, values).FirstOrDefault() ?? new T();
            }
        }
    }
}

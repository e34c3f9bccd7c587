using System.Data;
using DataAccess;

namespace TelvoLio.ManAcquire
{
    /// <summary>
    /// The session values the constructor hands on (user, full FFL, DYMO printer, machine, store
    /// information and NFA feature): kept in Global, where the other manufacturing windows keep
    /// them, and the gateway the firearm lookups of a save go through.
    /// </summary>
    public partial class ManufactureAcquire
    {
        private SqlDataAccess DisposalRecords = new SqlDataAccess();

        private int UserID { get { return Global._user_id; } set { Global._user_id = value; } }
        private bool boolFullFflUse { get { return Global._FullFFL; } set { Global._FullFFL = value; } }
        private bool boolUseDYMO { get { return Global._DYMO; } set { Global._DYMO = value; } }
        private string strMachineID { get { return Global._machine_id; } set { Global._machine_id = value; } }
        private DataTable strStoreInfo { get { return Global._StoreInfoDT; } set { Global._StoreInfoDT = value; } }
        private bool getNFAFeature { get { return Global._NFAFeature; } set { Global._NFAFeature = value; } }

        /// <summary>
        /// Readies the lists a save fills: the firearm lookup starts as a fresh table and the
        /// detail rows of an earlier save are dropped.
        /// </summary>
        private void BeginSave()
        {
            manufacturerTable = new DataTable();
            historyTable.Rows.Clear();
        }

        /// <summary>The details window of a manufactured NFA firearm, shown for the user to complete.</summary>
        private void AddManfFirearmsDetails(TelvoLio.NFA.NFAFirearmData details)
        {
            details.ShowDialog();
        }
    }
}

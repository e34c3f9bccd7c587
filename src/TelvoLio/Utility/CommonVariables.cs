using System.Data;

namespace TelvoLio.Utility
{
    /// <summary>Session values the report openers check (written from their callers).</summary>
    public static class CommonVariables
    {
        /// <summary>The store's licence (FFL) rows of the session (Global._StoreInfoDT): the reports open only when it holds one.</summary>
        public static DataTable FFLNumber
        {
            get { return Global._StoreInfoDT; }
        }
    }
}

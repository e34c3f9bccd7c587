using System.Data;

namespace DataAccess
{
    /// <summary>
    /// Members the assembly acquisition window (AcquireUC) calls that no part of SqlDataAccess held,
    /// written from its calls on the session operations of this class (the session is the window's
    /// assembly id).
    /// </summary>
    internal sealed partial class SqlDataAccess
    {
        /// <summary>Commits the entries held under the session (the Acquire button).</summary>
        public void Save(int sessionId)
        {
            ApproveItem(sessionId);
        }

        /// <summary>Lets go of the entries held under the session (reset, or close with entries).</summary>
        public void ReleaseAssembly(int sessionId)
        {
            ReleaseItem(sessionId);
        }

        /// <summary>A saved setting by its key, as the window reads it on load (ExecuteStringQuery).</summary>
        public string GetValue(string key)
        {
            return ExecuteStringQuery(key);
        }

        /// <summary>A saved setting by its key (ExecuteStringQuery).</summary>
        public string GetSetting(string key)
        {
            return ExecuteStringQuery(key);
        }

        /// <summary>
        /// Brings the session's entries in line with the header record after the supplier changed,
        /// as RefreshResults does (SaveRecords).
        /// </summary>
        public void LoadRecords(DataTable header, int sessionId)
        {
            SaveRecords(header, sessionId);
        }
    }
}

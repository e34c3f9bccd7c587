using System;

namespace TelvoLio
{
    /// <summary>
    /// Calls of the 003 acquisition windows (written from their callers).
    /// </summary>
    public partial class DataAccess
    {
        /// <summary>
        /// Clears the acquisition's pending documents before a new dealer transaction (called with the details text, a
        /// flag, the acquisition id, 0 and two empty texts). Which rows it clears is not known from its callers: the
        /// DOCUMENTS table holds no acquisition key.
        /// </summary>
        public void ClearDocumentList(string details, bool flag, int acquireId, int para_int_2, string para_string_1, string para_string_2)
        {
            throw new NotSupportedException("DataAccess.ClearDocumentList: the statement clearing the documents of acquisition " + acquireId + " is not shipped");
        }
    }
}

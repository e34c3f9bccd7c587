using System;
using System.Data;

namespace TelvoLio.Core
{
    /// <summary>Reads of the export Ellavan window (written from its caller, ExportEllavan).</summary>
    public static class EllaVan
    {
        /// <summary>
        /// The record book rows of one listing ("Incoming", "Outgoing", "ATF_5300.23" or empty for all). The query
        /// behind it is not shipped and cannot be worked out from its caller.
        /// </summary>
        public static DataTable getEllavanData(DBConnect connection, string showing, int para_int_1, int para_int_2,
            string para_string_1, string para_string_2, string para_string_3, bool purgeEmpty)
        {
            throw new NotSupportedException("EllaVan.getEllavanData: the query of the export Ellavan listing (" + showing + ") is not shipped");
        }
    }
}

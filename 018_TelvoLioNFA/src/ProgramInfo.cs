using System;

namespace TelvoLio.NFA
{
    /// <summary>
    /// Connection and query texts of the eForm 4 window. Their values are not shipped with the
    /// project, so each says so when read.
    /// </summary>
    internal static class ProgramInfo
    {
        public static string strControlDBConnection => throw new NotSupportedException("text ProgramInfo.strControlDBConnection is not shipped");
        public static string strNFAFSqlStr => throw new NotSupportedException("text ProgramInfo.strNFAFSqlStr is not shipped");
    }
}

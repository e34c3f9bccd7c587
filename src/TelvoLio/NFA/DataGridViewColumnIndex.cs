namespace TelvoLio.NFA
{
    /// <summary>
    /// Column positions in the eForm 4 filter grid, which shows ProgramInfo.strNFAFSqlStr: the request's
    /// form id is its first column.
    /// </summary>
    internal static class DataGridViewColumnIndex
    {
        public static int FFLDealID => 0;
    }
}

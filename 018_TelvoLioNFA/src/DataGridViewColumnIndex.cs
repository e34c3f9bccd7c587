using System;

namespace TelvoLio.NFA
{
    /// <summary>
    /// Column positions in the eForm 4 filter grid. The grid's layout is not shipped with the
    /// project, so the position says so when read.
    /// </summary>
    internal static class DataGridViewColumnIndex
    {
        public static int FFLDealID => throw new NotSupportedException("column position DataGridViewColumnIndex.FFLDealID is not shipped");
    }
}

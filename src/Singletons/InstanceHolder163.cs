using System;

namespace Singletons
{
    /// <summary>
    /// Takes a row out of the rows of a table (the import drops its template row and the rows without a serial number).
    /// </summary>
    internal static partial class InstanceHolder163
    {
        public static void Invoke(System.Data.DataRowCollection rows, System.Data.DataRow row) { rows.Remove(row); }
    }
}

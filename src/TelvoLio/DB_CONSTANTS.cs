using System;

namespace TelvoLio
{
    /// <summary>Named constants of DBConnect (parameter and column names, captions). Their values are not shipped.</summary>
    internal static class DB_CONSTANTS
    {
        private static string Hidden(string name)
        {
            throw new NotSupportedException("hidden table DB_CONSTANTS is not shipped (index " + name + ")");
        }

        public static string REGEDIT_PATH_ROOT_DIR { get { return Hidden("REGEDIT_PATH_ROOT_DIR"); } }
        public static string DASH { get { return Hidden("DASH"); } }
        public static string DIS_DATE_COLUMN_NAME { get { return Hidden("DIS_DATE_COLUMN_NAME"); } }
        public static string CONNECTION_LOST_TITLE { get { return Hidden("CONNECTION_LOST_TITLE"); } }
    }
}

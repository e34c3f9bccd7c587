using System;

namespace TelvoLio
{
    /// <summary>Named values of DBConnect (the backup-time query and its parameter, the file location format). Not shipped.</summary>
    internal static class FLAT_VALUES
    {
        private static Exception Hidden(string name)
        {
            return new NotSupportedException("hidden table FLAT_VALUES is not shipped (index " + name + ")");
        }

        internal static class DbConnect
        {
            public static string GetRootDirParam { get { throw Hidden("DbConnect.GetRootDirParam"); } }
            public static char FileLocationArrayDelimiter { get { throw Hidden("DbConnect.FileLocationArrayDelimiter"); } }
            public static int FileLocationTrimStartIndex { get { throw Hidden("DbConnect.FileLocationTrimStartIndex"); } }

            internal static class Queries
            {
                public static string GetBackupTime { get { throw Hidden("DbConnect.Queries.GetBackupTime"); } }
            }
        }
    }
}

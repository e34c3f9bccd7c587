using System;
using System.Data.SqlClient;
using System.IO;
using System.IO.Compression;
using System.Reflection;

namespace TelvoLio.Core
{
    /// <summary>
    /// Runs the database update scripts shipped inside the program (RibbonFormMain.RunDatabaseScripts: resources
    /// named ...DbVersion_N_...sql.zip): each zip's entries are read as T-SQL and run batch by batch (split at lines
    /// holding only GO) on the caller's open connection.
    /// </summary>
    public static class CompanyDBSqlServices
    {
        public static void ExecuteSqlFromResource(string resourceName, SqlConnection connection)
        {
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName))
            using (ZipArchive archive = new ZipArchive(stream, ZipArchiveMode.Read))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    using (StreamReader reader = new StreamReader(entry.Open()))
                    {
                        string batch = string.Empty;
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            if (line.Trim().ToUpper() == "GO")
                            {
                                Execute(batch, connection);
                                batch = string.Empty;
                            }
                            else
                            {
                                batch += line + "\r\n";
                            }
                        }
                        Execute(batch, connection);
                    }
                }
            }
        }

        private static void Execute(string batch, SqlConnection connection)
        {
            if (batch.Trim().Length == 0)
            {
                return;
            }
            using (SqlCommand cmd = new SqlCommand(batch, connection))
            {
                cmd.ExecuteNonQuery();
            }
        }
    }
}

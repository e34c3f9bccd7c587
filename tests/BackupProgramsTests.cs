using System;
using System.Configuration;
using System.Data.SqlClient;
using Xunit;

namespace TelvoLio.Tests
{
    // The backup service BraroTor through its own class, against the SQL Server stand-in. The service
    // restores on MACHINE\SQLEXPRESS: the stand-in answers for that instance (SQL Browser stand-in, --instance).
    public class BackupProgramsTests
    {
        static int Count(SqlConnection con, string name)
        {
            var count = new SqlCommand("SELECT COUNT(*) FROM AppSetting WHERE Name = @n", con);
            count.Parameters.AddWithValue("@n", name);
            return (int)count.ExecuteScalar();
        }

        [Fact]
        public void BraroTorRestoresTheCatalogNamedByTheBackupFilesPrefix()
        {
            using (var sql = new SqlServerStandIn(ConfigurationManager.ConnectionStrings["conn"].ConnectionString, "--instance SQLEXPRESS"))
            using (var con = new SqlConnection(sql.ConnectionString))
            {
                con.Open();
                new SqlCommand("INSERT INTO AppSetting (Name, Value) VALUES ('BackupFile', 'kept')", con).ExecuteNonQuery();
                // A bare file name lands in the stand-in's own backup folder.
                new SqlCommand("BACKUP DATABASE telvolio TO DISK = 'telvolio_1.bak'", con).ExecuteNonQuery();
                new SqlCommand("DELETE FROM AppSetting", con).ExecuteNonQuery();
                Assert.Equal(0, Count(con, "BackupFile"));
                con.ChangeDatabase("master");

                using (var service = new global::BraroTor.BraroTor())
                {
                    // "telvo" is no known prefix, so the restore goes to telvolio.
                    Assert.True(service.RestoreDatabase("telvolio_1.bak"));
                }

                con.ChangeDatabase("telvolio");
                Assert.Equal(1, Count(con, "BackupFile"));
            }
        }
    }
}

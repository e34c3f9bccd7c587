using System;
using System.Data;
using System.IO;
using System.Data.SqlClient;
using Xunit;

namespace TelvoLio.Tests
{
    // The program's own data access (DBConnect) against the SQL Server stand-in with the shipped schema.
    public class DatabaseTests
    {
        [Fact]
        public void DBConnectAddsAVendorThroughItsProcedureAndReadsItBack()
        {
            using (new SqlServerStandIn())
            using (var db = new DBConnect())
            {
                DateTime expires = new DateTime(2028, 5, 1), verified = new DateTime(2026, 12, 1);
                int first = db.InsertVendor("Acme Arms", "1 Main St", "", "Springfield", "IL", "62701", "555-0100", "3-36-012-01-2F-12345", expires, verified);
                int second = db.InsertVendor("Bolt Supply", "2 Oak Ave", "", "Peoria", "IL", "61602", "555-0101", "3-36-012-01-2F-67890", expires, verified);
                Assert.True(first > 0);
                Assert.Equal(first + 1, second);

                DataTable vendor = db.VendorInfo(second);
                Assert.Single(vendor.Rows);
                Assert.Equal("3-36-012-01-2F-67890", vendor.Rows[0]["FFLNumber"]);
                Assert.Equal("61602", vendor.Rows[0]["ZipCode"]);
                Assert.Equal(expires, vendor.Rows[0]["ExpireDate"]);
                Assert.Empty(db.VendorInfo(second + 10).Rows);

                // A vendor saved from the disposition window (UpdateVendor): a stored one is changed in place, one not
                // yet stored is added and its new id returned.
                Assert.Equal(first, db.UpdateVendor(first, "Acme Arms", "5 Main St", "", "Springfield", "IL", "62701", "555-0100", "3-36-012-01-2F-12345", expires, verified));
                Assert.Equal("5 Main St", db.VendorInfo(first).Rows[0]["Street1"]);
                Assert.Equal(second + 1, db.UpdateVendor(0, "Cole Arms", "3 Elm St", "", "Joliet", "IL", "60431", "555-0102", "3-36-012-01-2F-24680", expires, verified));
                Assert.Equal("60431", db.VendorInfo(second + 1).Rows[0]["ZipCode"]);
            }
        }

        // The program's error log folder, C:\ProgramData\Full Featured Licensing\RFID4473Seller, as MONO_IOMAP maps
        // it for file writes: relative to the working folder (the README's start command makes it there too).
        const string ProgramData = "C:/ProgramData/Full Featured Licensing/RFID4473Seller";

        [Fact]
        public void CheckDupFFLLooksInTheCatalogItIsAskedFor()
        {
            Directory.CreateDirectory(ProgramData);
            string log = Path.Combine(ProgramData, "ErrorLog.txt");
            File.Delete(log);
            using (var sql = new SqlServerStandIn())
            using (var db = new DBConnect())
            {
                int dealer;
                using (var con = new SqlConnection(sql.ConnectionString))
                {
                    con.Open();
                    con.ChangeDatabase("manufacturing");
                    var insert = new SqlCommand("INSERT INTO fflDealers (fflNumber) VALUES (@n); SELECT CAST(SCOPE_IDENTITY() AS int);", con);
                    insert.Parameters.AddWithValue("@n", "5-71-123-07-3K-00001");
                    dealer = (int)insert.ExecuteScalar();
                }
                Assert.Equal(dealer, db.checkDupFFL("5-71-123-07-3K-00001", manufacturing: true));
                Assert.Equal(0, db.checkDupFFL("5-71-123-07-3K-99999", manufacturing: true));
                // Without the manufacturing flag the main catalog is asked, which has no dealers table:
                // the error is logged and the answer is "not found".
                Assert.Equal(0, db.checkDupFFL("5-71-123-07-3K-00001"));
                Assert.Contains("Invalid object name 'fflDealers'", File.ReadAllText(log));
            }
        }
    
        [Fact]
        public void DataAccessSavesATransferFormAndCountsItInTheDocket()
        {
            using (new SqlServerStandIn())
            {
                var data = new DataAccess();
                DateTime day = new DateTime(2026, 3, 2, 10, 0, 0);
                var form = new TelvoLio.Models.CT4473
                {
                    DateTimeStart = day, DateTimeFinish = day, EffectiveDate = day, PermitExpireDate = day.AddYears(2), F2ManuImpoDate = day, PurchaseDate = day,
                    FFL = "1-23-456-07-8A-90123", DocketNumber = "D-1", PrintedName = "Pat Doe"
                };
                Assert.True(data.InsertUpdateCT4473(form));
                Assert.Equal(1, data.GetLastDocketFFL("1-23-456-07-8A-90123", 2026));
                Assert.Equal(0, data.GetLastDocketFFL("1-23-456-07-8A-90123", 2025));

                // The upsert finds the same form again: the docket count stays.
                form.PrintedName = "Pat Q. Doe";
                Assert.True(data.InsertUpdateCT4473(form, Update: true));
                Assert.Equal(1, data.GetLastDocketFFL("1-23-456-07-8A-90123", 2026));

                // A form not finished yet (no finish time) is stored too.
                var unfinished = new TelvoLio.Models.CT4473
                {
                    DateTimeStart = day, EffectiveDate = day, PermitExpireDate = day.AddYears(2), F2ManuImpoDate = day, PurchaseDate = day,
                    FFL = "1-23-456-07-8A-90123", DocketNumber = "D-2", PrintedName = "Lee Roe"
                };
                Assert.True(data.InsertUpdateCT4473(unfinished));
                Assert.Equal(2, data.GetLastDocketFFL("1-23-456-07-8A-90123", 2026));

                // A form whose effective date was never set is refused for its date: nothing is stored.
                unfinished.DocketNumber = "D-3";
                unfinished.EffectiveDate = DateTime.MinValue;
                Assert.False(data.InsertUpdateCT4473(unfinished));
                Assert.Equal(2, data.GetLastDocketFFL("1-23-456-07-8A-90123", 2026));
            }
        }

        [Fact]
        public void CheckTableReadsAQueryWithNoRowsAsFalse()
        {
            using (new SqlServerStandIn())
            using (var db = new DBConnect())
            {
                Assert.True(db.checkTable("SELECT 1"));
                Assert.False(db.checkTable("SELECT 1 WHERE 1 = 0"));
                Assert.False(db.checkIdentity("SELECT 1 WHERE 1 = 0"));
            }
        }

        [Fact]
        public void UseIntegrationFollowsTheStoreSettingsRow()
        {
            using (var sql = new SqlServerStandIn())
            {
                sql.Scalar("INSERT INTO [ellatra-business-store-management-product-v1-016.SAC_Settings_TBL] (UseIntegration) VALUES ('True')");
                Assert.True(Global._UseIntegration);
                sql.Scalar("UPDATE [ellatra-business-store-management-product-v1-016.SAC_Settings_TBL] SET UseIntegration = 'False'");
                Assert.False(Global._UseIntegration);
            }
        }
    }
}

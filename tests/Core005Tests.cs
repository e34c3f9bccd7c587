using System;
using System.Data.SqlClient;
using System.Linq;
using TelvoLio.Models;
using Xunit;

namespace TelvoLio.Tests
{
    // 005_TelvoLio: the main window's data access (DBConnect's user and machine settings, images) and the transfer
    // report record (CTFirearm) against the SQL Server stand-in.
    public class Core005Tests
    {
        [Fact]
        public void DBConnectCreatesAUserSettingOnFirstReadAndUpdatesItPerUser()
        {
            using (new SqlServerStandIn())
            using (var db = new DBConnect())
            {
                // Without create a missing setting reads as empty and nothing is stored.
                Assert.Equal("", db.GetUserSetting(7, "Theme", "Dark"));
                Assert.Equal("", db.GetUserSetting(7, "Theme"));
                // With create the default is stored and returned.
                Assert.Equal("Dark", db.GetUserSetting(7, "Theme", "Dark", create: true));
                db.UpdateUserSetting(7, "Theme", "Light");
                Assert.Equal("Light", db.GetUserSetting(7, "Theme", "Dark", create: true));
                // An update that matches no row adds the setting for that user only.
                db.UpdateUserSetting(8, "Theme", "Blue");
                Assert.Equal("Blue", db.GetUserSetting(8, "Theme"));
                Assert.Equal("Light", db.GetUserSetting(7, "Theme"));
            }
        }
        [Fact]
        public void DBConnectKeepsAFirearmsImagesByType()
        {
            using (new SqlServerStandIn())
            using (var db = new DBConnect())
            {
                byte[] picture = { 0x89, 0x50, 0x4E, 0x47, 0x00, 0xFF }, scrap = { 1, 2, 3 };
                Assert.True(db.InsertImage(5, 1, picture));
                Assert.True(db.InsertImage(5, 2, scrap));
                Assert.Equal(picture, db.GetImage(5, 1));
                Assert.Equal(scrap, db.GetImage(5, 2));
                Assert.Equal(2, db.GetImages(5).Rows.Count);
                // No image of that firearm and type: null, not an empty array.
                Assert.Null(db.GetImage(6, 1));
            }
        }

        [Fact]
        public void DBConnectReadsBackTheMachineSettingsItStores()
        {
            using (new SqlServerStandIn())
            using (var db = new DBConnect())
            {
                Assert.Equal("", db.GetMachineSetting("PC1", "PdfViewer"));
                // An update that matches no row adds the setting; a second one changes it.
                db.UpdateMachineSetting("PC1", "PdfViewer", "viewer.exe");
                Assert.Equal("viewer.exe", db.GetMachineSetting("PC1", "PdfViewer"));
                db.UpdateMachineSetting("PC1", "PdfViewer", "other.exe");
                Assert.Equal("other.exe", db.GetMachineSetting("PC1", "PdfViewer", "x", create: true));
                Assert.Equal("", db.GetMachineSetting("PC2", "PdfViewer"));
            }
        }

        [Fact]
        public void AModuleGrantedToAUserShowsOnTheWelcomeScreenUntilItIsTakenAway()
        {
            using (var server = new SqlServerStandIn())
            using (var db = new DBConnect())
            {
                Assert.True(db.GetOrCreateModule("Sales", "frmSales", "Core"));
                int moduleId;
                using (var con = new SqlConnection(server.ConnectionString))
                {
                    con.Open();
                    moduleId = Convert.ToInt32(new SqlCommand("SELECT module_id FROM tbl_modules WHERE module_button = 'frmSales'", con).ExecuteScalar());
                }
                // The options window's rights list grants the module (Insert_Permission); the rights check and the
                // Welcome window's screen list read the same grant.
                db.Insert_Permission(4, moduleId);
                Assert.True(db.Check_Permission(4, moduleId));
                Assert.Equal("frmSales", Assert.Single(db.GetAppIcons(4, "Core").Rows.Cast<System.Data.DataRow>())["icon_string"]);
                Assert.Empty(db.GetAppIcons(5, "Core").Rows);
                db.Delete_Permission(4, moduleId);
                Assert.False(db.Check_Permission(4, moduleId));
            }
        }

        [Fact]
        public void CTFirearmFromASavedTransferFormTakesTheStoreAsSellerAndTheFormPersonAsBuyer()
        {
            using (var server = new SqlServerStandIn())
            {
                using (var con = new SqlConnection(server.ConnectionString))
                {
                    con.Open();
                    new SqlCommand("INSERT INTO Store (Store_Trade_Name, Store_Address, Address2, Store_Address_City, Store_Address_State, Store_Address_Zip, permitnumber) VALUES ('Valley Arms', '12 Main St', '', 'Hartford', 'CT', '06101', 'P-778');" +
                        "INSERT INTO firearmtable (fid, serialnumber, typeid) VALUES (41, 'CT123', 9);" +
                        "INSERT INTO typeinformation (typeid, barreldesc, barrellength) VALUES (9, 'Semi-automatic pistol', '4.5');" +
                        "INSERT INTO ctfirearmtype (ctfirearmtype, firearmtype) VALUES ('Pistol', 'Handgun');", con).ExecuteNonQuery();
                }
                var firearm = new CTTempFirearm_Model { FirearmID = 41, Manufacturer = "Colt", Model = "1911", SerialNumber = "CT123", Caliber = ".45", Type = "Handgun" };
                var form = new F4473 { First_Name = "Ann", Middle = "", Last_Name = "Lee", Suffix = "Jr", Address = "5 Elm", City = "Avon", State = "CT", Zip = "06001", Birth_State = "", Birth_Country = "Canada", Date_of_Birth = new DateTime(1980, 3, 5) };
                var record = new CTFirearm(firearm, new CT4473 { PermitNumber = "B-55" }, form);

                Assert.Equal("Ann  Lee, Jr", record.buyername);
                Assert.Equal("5 Elm, Avon, CT 06001", record.buyeraddress);
                Assert.Equal("Canada", record.buyerpob);
                Assert.Equal("B-55", record.buyerpermit);
                // The store sells; its empty second address line is left out.
                Assert.Equal("Valley Arms", record.AcquiredFrom);
                Assert.Equal("12 Main St, Hartford, CT 06101", record.selleraddress);
                Assert.Equal("P-778", record.AcquiredFromLicense);
                // Description, barrel length and the Connecticut type come from the firearm's type records.
                Assert.Equal("Semi-automatic pistol", record.description);
                Assert.Equal("4.5", record.barrellength);
                Assert.Equal("Pistol", record.ctfirearmtype);
                Assert.Equal("CT123", record.SerialNo);
            }
        }

        // The main window's data rebuild (RebuildDataTables): each diagnostic row is written back by its key; a row
        // built on an empty copy of a table is added to it (SaveRow).
        [Fact]
        public void TheMainWindowAddsRowsToTheirTableAndWritesThemBackByKey()
        {
            using (new SqlServerStandIn())
            using (var data = new DataAccess())
            {
                System.Data.DataTable sheet = data.Select("SELECT * FROM qb_api_diagnostic");
                sheet.TableName = "qb_api_diagnostic";
                System.Data.DataRow row = sheet.NewRow();
                row["KEY_COLUMN"] = "K1";
                row["Permission"] = "Admin";
                sheet.Rows.Add(row);
                sheet.AcceptChanges();
                data.SaveRow(row);

                sheet = data.Select("SELECT * FROM qb_api_diagnostic");
                sheet.TableName = "qb_api_diagnostic";
                sheet.Rows[0]["FIRST_TARGET_COLUMN"] = "A";
                sheet.AcceptChanges();
                data.SaveData(sheet.Rows[0], "KEY_COLUMN");
                Assert.Equal("A", data.SelectAString("SELECT FIRST_TARGET_COLUMN FROM qb_api_diagnostic WHERE KEY_COLUMN = 'K1'"));
                Assert.Equal("Admin", data.SelectAString("SELECT Permission FROM qb_api_diagnostic WHERE KEY_COLUMN = 'K1'"));
            }
        }
    }
}

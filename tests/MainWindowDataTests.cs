using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TelvoLio.Models;
using Xunit;

namespace TelvoLio.Tests
{
    // The main window's data access (DBConnect's user and machine settings, images) and the transfer
    // report record (CTFirearm) against the SQL Server stand-in.
    public class MainWindowDataTests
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
            using (var server = new SqlServerStandIn())
            using (var db = new DBConnect())
            {
                Assert.Equal("", db.GetMachineSetting("PC1", "PdfViewer"));
                // An update that matches no row adds the setting; a second one changes it.
                db.UpdateMachineSetting("PC1", "PdfViewer", "viewer.exe");
                Assert.Equal("viewer.exe", db.GetMachineSetting("PC1", "PdfViewer"));
                db.UpdateMachineSetting("PC1", "PdfViewer", "other.exe");
                Assert.Equal("other.exe", db.GetMachineSetting("PC1", "PdfViewer", "x", create: true));
                Assert.Equal("", db.GetMachineSetting("PC2", "PdfViewer"));

                // The vendor window's last-used date: a program setting no row holds yet is added, then changed.
                Assert.True(db.UpdateSettingsInfo("UserLastUsedDate_4", "2026-12-01T10:00:00"));
                Assert.True(db.UpdateSettingsInfo("UserLastUsedDate_4", "2026-12-02T10:00:00"));
                Assert.Equal(1, Convert.ToInt32(server.Scalar("SELECT COUNT(*) FROM settings WHERE section = 'Current' AND setting = 'UserLastUsedDate_4'")));
                Assert.Equal("2026-12-02T10:00:00", server.Scalar("SELECT value FROM settings WHERE section = 'Current' AND setting = 'UserLastUsedDate_4'"));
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
                // The module's id by name reads the table GetOrCreateModule writes.
                Assert.Equal(moduleId, db.GetModuleID("Sales"));
                // Deleting the module by its button removes it.
                db.DeleteModuleButton("frmSales");
                Assert.Equal(0, Convert.ToInt32(server.Scalar("SELECT COUNT(*) FROM tbl_modules WHERE module_button = 'frmSales'")));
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
    
        // The transfer report record of a disposition reads the buyer from the 4473 (birth date, birth place) and the
        // CT form (permit); that of an acquisition reads the seller from the book's acquisition entry.
        [Fact]
        public void CTFirearmFromTheDatabaseReadsTheBuyerOfTheFormAndTheSellerOfTheAcquisition()
        {
            using (var server = new SqlServerStandIn())
            {
                int id = Convert.ToInt32(server.Scalar("INSERT INTO firearms (serialnumber, acquiredate, acquirename, acquirestreet1, acquirestreet2, acquirecity, acquirestate, acquirezip, acquireffl, sellerdob) " +
                    "VALUES ('CT9', '2026-01-05', 'Gun Shop', '1 Range Rd', '', 'Avon', 'CT', '06001', 'F-1', '1970-02-03'); SELECT CAST(SCOPE_IDENTITY() AS int);"));
                server.Scalar("INSERT INTO Store (Store_Trade_Name, Store_Address, Address2, Store_Address_City, Store_Address_State, Store_Address_Zip, permitnumber) VALUES ('Valley Arms', '12 Main St', '', 'Hartford', 'CT', '06101', 'P-778');" +
                    "INSERT INTO firearmtable (fid, serialnumber, typeid) VALUES (" + id + ", 'CT9', 9);" +
                    "INSERT INTO typeinformation (typeid, typenumberid, manuid, barreldesc, barrellength, pistoltype) VALUES (9, 3, 'M1', 'Pistol', '5', '.45');" +
                    "INSERT INTO lkup_manufacturers (idManufacturer, manu) VALUES ('M1', 'Colt'); INSERT INTO lkup_firearmtypes (idFirearmType, firearmtype) VALUES ('3', 'Handgun');" +
                    "INSERT INTO ctfirearmtype (ctfirearmtype, firearmtype) VALUES ('Pistol', 'Handgun');" +
                    "INSERT INTO TempFirearm (current4473id, Firearm_ID) VALUES (77, " + id + ");" +
                    "INSERT INTO F4473 (f4473id, FirstName, middleName, LastName, Suffix, Address, City, State, Zipcode, Date_of_Birth, Birth_State, Birth_Country) " +
                    "VALUES (77, 'Ann', '', 'Lee', '', '5 Elm', 'Avon', 'CT', '06001', '1980-03-05', 'NY', 'USA');" +
                    "INSERT INTO CT4473 (f4473id, PermitNumber) VALUES (77, 'B-9');");

                var sale = new CTFirearm(id, false);
                Assert.Equal("3/5/1980", sale.buyerdob);
                Assert.Equal("NY", sale.buyerpob);
                Assert.Equal("B-9", sale.buyerpermit);
                Assert.Equal("P-778", sale.sellerpermit);
                Assert.Equal("Colt", sale.manufacturer);

                var purchase = new CTFirearm(id, true);
                Assert.Equal("Gun Shop", purchase.sellername);
                Assert.Equal("1 Range Rd, Avon, CT 06001", purchase.selleraddress);
                Assert.Equal("F-1", purchase.sellerpermit);
                Assert.Equal("Valley Arms", purchase.buyername);
            }
        }

        // The options window's new store row takes the next store id (storeinfo.store_id may not be empty).
        [Fact]
        public void EachNewStoreRowTakesTheNextStoreId()
        {
            using (var server = new SqlServerStandIn())
            using (var db = new DBConnect())
            {
                db.InsertStoreInfo("Valley Arms", "12 Main St", "", "Hartford", "CT", "06101", "555-0100", "", "1-23-456", "N", "Y", "N", "12-345");
                db.InsertStoreInfo("Hill Arms", "3 Hill Rd", "", "Avon", "CT", "06001", "555-0101", "", "1-23-457", "N", "N", "N", "12-346");
                Assert.Equal(2, Convert.ToInt32(server.Scalar("SELECT store_id FROM storeinfo WHERE tradename = 'Hill Arms'")));
                Assert.Equal(2, Convert.ToInt32(server.Scalar("SELECT COUNT(*) FROM storeinfo")));
            }
        }

        // The lost-and-stolen window: a report is started, its firearm listed and entered in the book as lost or
        // stolen once, the report saved and deleted.
        [Fact]
        public void ALostAndStolenReportIsSavedAndItsFirearmEnteredInTheBookOnce()
        {
            using (var server = new SqlServerStandIn())
            using (var db = new DBConnect())
            {
                int report = db.InsertLostStolen("06101", "Valley Arms", "3/2/2026", "Valley Arms", "Hartford", "", "CT", "06101");
                Assert.True(report > 0);
                server.Scalar("INSERT INTO firearms (serialnumber, Manufacturer) VALUES ('LS-1', 'Colt'); INSERT INTO lkup_manufacturers (idManufacturer, manu) VALUES ('39', 'Colt');" +
                    "INSERT INTO TempFirearm (current4473id, SerialNumber, Manufacturer) VALUES (" + report + ", 'LS-1', 'Colt');");
                System.Data.DataRow listed = Assert.Single(db.LoadFirearms(report).Rows.Cast<System.Data.DataRow>());
                Assert.Equal("LS-1", listed[0]);
                Assert.Equal("39", listed["TransferTypeTemplateID"]);

                Assert.True(db.AddFirearmToBBIfOut("LS-1"));
                Assert.False(db.AddFirearmToBBIfOut("LS-1"));
                Assert.Equal("LOST/STOLEN", server.Scalar("SELECT dispositiontype FROM firearms WHERE serialnumber = 'LS-1'"));

                Assert.True(db.SaveLostStolen(report, "Filed", 2, "3/3/2026", "By e-mail"));
                Assert.Equal("By e-mail", server.Scalar("SELECT ContactNote FROM LostStolenReport WHERE id = " + report));
                Assert.True(db.DeleteLostStolen(report));
                Assert.False(db.DeleteLostStolen(report));
            }
        }

        // The edit firearm window's save: the firearm is stamped as changed and a history note is added on the
        // blank entry CreateTable gives.
        [Fact]
        public void AnEditedFirearmIsStampedAndGetsAHistoryNote()
        {
            using (var server = new SqlServerStandIn())
            using (var db = new DBConnect())
            {
                int id = Convert.ToInt32(server.Scalar("INSERT INTO firearms (serialnumber) VALUES ('E-1'); SELECT CAST(SCOPE_IDENTITY() AS int);"));
                Assert.True(db.UpdateFirearm(id));
                Assert.False(db.UpdateFirearm(id + 1));
                Assert.NotNull(server.Scalar("SELECT updateDt FROM firearms WHERE id = " + id));

                System.Data.DataTable note = db.CreateTable(0);
                note.Rows[0]["acquire_ellavan_id"] = id;
                note.Rows[0]["action"] = "Edited";
                Assert.True(db.SqlUpdateDataTable(note, false));
                Assert.Equal("Edited", db.CreateTable(id).Rows[0]["action"]);
            }
        }

        // The manual 4473: the record is stored in the order of the paper 4473 with the buyer's birth date; the age
        // check reads the ATF type of a serial number; a firearm taken off the form loses its latest listing.
        [Fact]
        public void AManual4473IsStoredAndItsFirearmsChecked()
        {
            using (var server = new SqlServerStandIn())
            using (var db = new DBConnect())
            {
                string[] v = Enumerable.Range(1, 46).Select(i => "v" + i).ToArray();
                v[12] = "3"; v[13] = "5"; v[14] = "1980"; v[15] = "True"; v[16] = "False"; v[40] = ""; v[41] = ""; v[42] = "";
                int form = db.SaveManual4473(v[0], v[1], v[2], v[3], v[4], v[5], v[6], v[7], v[8], v[9], v[10], v[11], v[12], v[13], v[14],
                    v[15], v[16], v[17], v[18], v[19], v[20], v[21], v[22], v[23], v[24], v[25], v[26], v[27], v[28], v[29], v[30], v[31],
                    v[32], v[33], "1-23-456", "Dale Dealer", 4, v[37], v[38], v[39], v[40], v[41], v[42], v[43], v[44], v[45], DateTime.Now);
                Assert.True(form > 0);
                Assert.Equal("v1", server.Scalar("SELECT Last_Name FROM F4473 WHERE id = " + form));
                Assert.Equal("M", server.Scalar("SELECT Sex FROM F4473 WHERE id = " + form));
                Assert.Equal(new DateTime(1980, 3, 5), Convert.ToDateTime(server.Scalar("SELECT Date_of_Birth FROM F4473 WHERE id = " + form)));

                int firearm = Convert.ToInt32(server.Scalar("INSERT INTO ATFFirearmType (FirearmCode, FirearmType) VALUES ('P', 'Handgun'); INSERT INTO firearms (serialnumber, firearmtype) VALUES ('M-1', 'P'); SELECT CAST(SCOPE_IDENTITY() AS int);"));
                Assert.Equal("Handgun", db.getForm4473String("M-1"));
                server.Scalar("INSERT INTO TempFirearm (current4473id, Firearm_ID) VALUES (1, " + firearm + "); INSERT INTO TempFirearm (current4473id, Firearm_ID) VALUES (" + form + ", " + firearm + ");");
                Assert.True(db.EnforceUniqueFirearmSerialNumbers(firearm));
                Assert.Equal(1, Convert.ToInt32(server.Scalar("SELECT current4473id FROM TempFirearm WHERE Firearm_ID = " + firearm)));
            }
        }
    
        // The NFA book report's kinds and the gunsmith reports' filters and dates narrow the book's entries.
        [Fact]
        public void TheBookReportsNarrowTheirEntries()
        {
            using (var server = new SqlServerStandIn())
            using (var db = new DBConnect())
            {
                int form = Convert.ToInt32(server.Scalar("INSERT INTO NFA_Forms (Status) VALUES (1); SELECT CAST(SCOPE_IDENTITY() AS int);"));
                server.Scalar("INSERT INTO firearms (serialnumber, nfa_form_id, acquiredate) VALUES ('NFA-1', " + form + ", '2026-03-02');" +
                    "INSERT INTO firearms (serialnumber, acquiredate, dispositiondate, dispositiontype) VALUES ('LOST-1', '2026-01-02', '2026-03-03', 'LOST/STOLEN');" +
                    "INSERT INTO firearms (serialnumber, acquiredate, deleted) VALUES ('GONE-1', '2026-01-02', 1);");
                Func<System.Data.DataTable, string> serials = t => string.Join(",", t.Rows.Cast<System.Data.DataRow>().Select(r => r["serialnumber"]));

                Assert.Equal("NFA-1", serials(db.GetNFAEllavan("Ellavan")));
                Assert.Equal("NFA-1", serials(db.GetNFAEllavan("EllavanPendingClass3")));
                Assert.Equal("", serials(db.GetNFAEllavan("EllavanApprovedClass3")));
                Assert.Equal("GONE-1", serials(db.GetNFAEllavan("EllavanHidden")));

                Assert.Equal("LOST-1", serials(db.FirearmEllavan("AND (ir.Status = 'MISSING')", 0, 999999999, "", "", "", false)));
                Assert.Equal("NFA-1", serials(db.FirearmEllavan("AND Disposed IS NULL", 0, 999999999, "", "", "", false)));
                Assert.Equal("LOST-1", serials(db.ShowFormInfo("за продадените оръжия по посочената дата", 0, 0, "3/1/2026", "3/3/2026", "", false)));
                Assert.Equal("LOST-1,NFA-1", serials(db.ShowFormInfo("дата", 0, 0, "3/1/2026", "3/3/2026", "", false)));
            }
        }

        // The image window's check for a stored picture or scrap image counts the firearm's images of that type in the
        // firearms' image table (where InsertImage stores them).
        [Fact]
        public void TheImageWindowFindsStoredImagesOfAType()
        {
            using (new SqlServerStandIn())
            using (var db = new DBConnect())
            {
                var images = new TelvoLio.GraphicsDB.ImageClass();
                Assert.False(images.ImageExists(5, TelvoLio.GraphicsDB.ImageTypeEnum.Scrap));
                db.InsertImage(5, 1, new byte[] { 1, 2 });
                Assert.True(images.ImageExists(5, TelvoLio.GraphicsDB.ImageTypeEnum.Scrap));
                Assert.False(images.ImageExists(5, TelvoLio.GraphicsDB.ImageTypeEnum.Normal));
                Assert.False(images.ImageExists(6, TelvoLio.GraphicsDB.ImageTypeEnum.Scrap));

                // Replacing one firearm's scrap image leaves the other firearms' images of that type as they are.
                db.InsertImage(6, 1, new byte[] { 3, 4 });
                Assert.True(db.UpdateImage(5, 1, new byte[] { 9 }));
                Assert.Equal(new byte[] { 9 }, db.GetImage(5, 1));
                Assert.Equal(new byte[] { 3, 4 }, db.GetImage(6, 1));
            }
        }

        // The 4473 windows' small records: the cloud sale's status row the Waiting dialog polls and sets, and an
        // identification type the ID type dialog adds and changes.
        [Fact]
        public void The4473WindowsKeepTheSaleStatusAndNewIdentificationTypes()
        {
            using (var server = new SqlServerStandIn())
            using (var db = new DBConnect())
            {
                int sale = 31;
                server.Scalar("INSERT INTO Status (id, StatusCode) VALUES (31, 0)");
                Assert.Equal(0, db.GetCloudStatus(sale.ToString()));
                db.UpdateDocumentStatus(sale, "", 1);
                Assert.Equal(1, db.GetCloudStatus(sale.ToString()));

                db.updateFreeTextValues("MIL", "Military ID", "N", "Y", 3);
                db.updateFreeTextValues("MIL", "Military ID card", "N", "Y", 3);
                Assert.Equal(1, Convert.ToInt32(server.Scalar("SELECT COUNT(*) FROM identificationtype WHERE idtype = 'MIL'")));
                Assert.Equal("Military ID card", server.Scalar("SELECT iddescription FROM identificationtype WHERE idtype = 'MIL'"));
            }
        }

        // The NFA vendors' firearms are linked to their vendor once (InsertFirearms_NFA over DataTableBuilder's list);
        // the manufacturing update writes to the manufacturing catalog (FFLManagement switches the connection).
        [Fact]
        public void NfaVendorFirearmsAreLinkedOnceAndManufacturingUpdatesGoToTheirCatalog()
        {
            using (var server = new SqlServerStandIn())
            using (var db = new DBConnect())
            {
                server.Scalar("INSERT INTO Firearms_NFA_Vendors (Customer_ID, SKU) VALUES (5, 'SUP-1'); INSERT INTO firearms (serialnumber, sku) VALUES ('S-1', 'SUP-1');" +
                    "INSERT INTO firearms (serialnumber, sku) VALUES ('S-2', 'OTHER');");
                db.InsertFirearms_NFA();
                db.InsertFirearms_NFA();
                Assert.Equal(5, Convert.ToInt32(server.Scalar("SELECT Customer_ID FROM firearms_nfa")));
                Assert.Equal(1, Convert.ToInt32(server.Scalar("SELECT COUNT(*) FROM firearms_nfa")));

                var dealers = new System.Data.DataTable("fflDealers");
                dealers.Columns.Add("dealerId", typeof(int));
                dealers.Columns.Add("fflNumber", typeof(string));
                dealers.Rows.Add(DBNull.Value, "9-87-654");
                Assert.True(db.SqlUpdateDataTable(dealers, true));
                Assert.True(db.checkDupFFL("9-87-654", true) > 0);
            }
        }

        // Settings the dispose and gunsmith windows read: a section's setting is stored with its default on the first
        // read, a user's switch is read back, the application status is compared in any case.
        [Fact]
        public void DispositionWindowSettingsReadTheirDefaultsAndStoredValues()
        {
            using (new SqlServerStandIn())
            using (var db = new DBConnect())
            {
                Assert.Equal("True", db.GetOneSetting("Disposition", "GunsmithReturnAll", true));
                db.SaveSetting("Disposition.GunsmithReturnAll", "False");
                Assert.Equal("False", db.GetOneSetting("Disposition", "GunsmithReturnAll", true));
                db.UpdateUserSetting(4, "AutoSend", "True");
                Assert.Equal("True", db.GetSQLResults(4, "AutoSend"));
                db.SaveSetting("AppStatus", "Online");
                Assert.True(db.IsAppStatus("OnLine"));
            }
        }

        static T Field<T>(object window, string name)
        {
            return (T)window.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window);
        }

        // Runs the work while a timer closes each message box the window shows (as its button does); gives their texts.
        static List<string> AnsweringMessageBoxes(Action work)
        {
            var texts = new List<string>();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                        box.Close();
                    }
                };
                timer.Start();
                work();
            }
            return texts;
        }

        // The ZIP code window (the ribbon's OpenZipEdit) finds the codes by their first digits; on Save an edited, a
        // deleted and an added code are written, after the command builder has read the key of zips. The added code,
        // then typed over in the grid and saved again, is stored too.
        [Fact]
        public void TheZipCodeWindowSavesAnEditedADeletedAndAnAddedCode()
        {
            using (var sql = new SqlServerStandIn())
            {
                sql.Scalar("INSERT INTO zips (zipcode, city, county, state) VALUES ('62701', 'Springfield', 'Sangamon', 'IL'), " +
                           "('62702', 'Springfield', 'Sangamon', 'IL'), ('60601', 'Chicago', 'Cook', 'IL')");
                using (var window = new TelvoLio.FireamEdit.ZIPEdit())
                {
                    window.Show();
                    Field<TextBox>(window, "textFind").Text = "627";
                    Field<Button>(window, "buttonFind").PerformClick();
                    var zips = (System.Data.DataTable)Field<DataGridView>(window, "grid").DataSource;
                    Assert.Equal(new[] { "62701", "62702" }, zips.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["zipcode"]).ToArray());

                    zips.Rows[0]["city"] = "Capital City";
                    zips.Rows[1].Delete();
                    var added = zips.NewRow();
                    added["zipcode"] = "62703";
                    added["city"] = "Springfield";
                    zips.Rows.Add(added);
                    Assert.Equal(new[] { "3 ZIP code row(s) saved." }, AnsweringMessageBoxes(() => Field<Button>(window, "buttonSave").PerformClick()));

                    Assert.Equal("Capital City", sql.Scalar("SELECT city FROM zips WHERE zipcode = '62701'"));
                    Assert.Equal(0, Convert.ToInt32(sql.Scalar("SELECT COUNT(*) FROM zips WHERE zipcode = '62702'")));
                    Assert.Equal("Springfield", sql.Scalar("SELECT city FROM zips WHERE zipcode = '62703'"));

                    Field<DataGridView>(window, "grid").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["zipcode"].Value == "62703").Cells["city"].Value = "Leland Grove";
                    Assert.Equal(new[] { "1 ZIP code row(s) saved." }, AnsweringMessageBoxes(() => Field<Button>(window, "buttonSave").PerformClick()));
                    Assert.Equal("Leland Grove", sql.Scalar("SELECT city FROM zips WHERE zipcode = '62703'"));
                }
            }
        }

        // The vendor expiration report (VendorReportForm) fills its grid from the vendors on open: each vendor's name,
        // address, licence number and expiry under the grid's columns.
        [Fact]
        public void TheVendorExpirationReportListsEachVendorsNameAddressNumberAndExpiry()
        {
            using (var sql = new SqlServerStandIn())
            {
                sql.Scalar("INSERT INTO vendors (Name, FullAddress, FFL, FFL_ExpireDate) VALUES " +
                           "('Acme Arms', '1 Main St, Springfield IL', '1-23-456-78-9A-12345', '2025-01-31'), " +
                           "('Kerr Supply', '9 Elm St, Dover DE', '5-51-001-07-2B-00042', '2025-06-30'), " +
                           "('Marsh Guns', '4 Oak Ave, Troy NY', '6-16-123-45-3C-54321', '2026-02-01')");
                using (var window = new TelvoLio.Reports.VendorReportForm())
                {
                    window.Show();
                    var grid = Field<DevComponents.DotNetBar.SuperGrid.SuperGridControl>(window, "grdExpired");
                    var rows = grid.PrimaryGrid.Rows.Cast<DevComponents.DotNetBar.SuperGrid.GridRow>()
                        .Select(r => new[] { r["VendorName"].Value, r["address"].Value, r["FFLNumber"].Value, r["EndDate"].Value }).ToArray();
                    Assert.Equal(new[]
                    {
                        new object[] { "Acme Arms", "1 Main St, Springfield IL", "1-23-456-78-9A-12345", "2025-01-31" },
                        new object[] { "Kerr Supply", "9 Elm St, Dover DE", "5-51-001-07-2B-00042", "2025-06-30" },
                        new object[] { "Marsh Guns", "4 Oak Ave, Troy NY", "6-16-123-45-3C-54321", "2026-02-01" },
                    }, rows);
                    Application.DoEvents();
                    var shown = grid.Controls.OfType<DataGridView>().Single();
                    Assert.Equal(new[] { "Acme Arms", "Kerr Supply", "Marsh Guns" }, shown.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["VendorName"].Value).ToArray());
                }
            }
        }

        // A name typed over a vendor's in the vendor expiration report is stored, for a vendor with an expiry date and one
        // without, and shows when the report opens again.
        [Fact]
        public void TheVendorExpirationReportStoresANameTypedInTheGrid()
        {
            using (var sql = new SqlServerStandIn())
            {
                sql.Scalar("INSERT INTO vendors (Name, FFL, FFL_ExpireDate) VALUES ('Cobb Outfitters', '1-23-456-78-9A-12345', '2025-01-31'), ('Dale Arms', '5-51-001-07-2B-00042', NULL)");
                Func<TelvoLio.Reports.VendorReportForm, DataGridView> shown = window =>
                {
                    Application.DoEvents();
                    return Field<DevComponents.DotNetBar.SuperGrid.SuperGridControl>(window, "grdExpired").Controls.OfType<DataGridView>().Single();
                };
                using (var window = new TelvoLio.Reports.VendorReportForm())
                {
                    window.Show();
                    shown(window).Rows[0].Cells["VendorName"].Value = "Cobb Outfitters LLC";
                    shown(window).Rows[1].Cells["VendorName"].Value = "Dale Arms Inc";
                }
                using (var window = new TelvoLio.Reports.VendorReportForm())
                {
                    window.Show();
                    Assert.Equal(new[] { "Cobb Outfitters LLC", "Dale Arms Inc" }, shown(window).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["VendorName"].Value).ToArray());
                }
            }
        }

        // The transfer receipt settings window keeps a two-line phone: saved, it reads back with both lines when the
        // window opens again.
        [Fact]
        public void TransferReceiptSettingsKeepATwoLinePhone()
        {
            string ini = TelvoLio.Utility.ConfigIniFile.FilePath;
            string kept = File.Exists(ini) ? File.ReadAllText(ini) : null;
            try
            {
                using (new SqlServerStandIn())
                {
                    Func<TelvoLio.Option.TransferReceiptSettings, System.Windows.Forms.Control> phone = window =>
                        (System.Windows.Forms.Control)window.GetType().GetField("txtPhone", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window);
                    using (var window = new TelvoLio.Option.TransferReceiptSettings())
                    {
                        window.Show();
                        phone(window).Text = "555-0100\n555-0199";
                        window.GetType().GetMethod("btnSave_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, new object[] { null, EventArgs.Empty });
                    }
                    using (var window = new TelvoLio.Option.TransferReceiptSettings())
                    {
                        window.Show();
                        Assert.Equal("555-0100\n555-0199", phone(window).Text);
                    }
                }
            }
            finally
            {
                if (kept == null) File.Delete(ini); else File.WriteAllText(ini, kept);
            }
        }
    }
}

using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using TelvoLio.Dispositions;
using TelvoLio.Models;
using Xunit;

namespace TelvoLio.Tests
{
    // Jobs of the dispositions part through the program's own classes.
    public class DispositionsTests
    {
        // The PDF writer (CreatePDF) names every form it saves through CleanFileName: slashes in dates and
        // calibres become dashes, characters no file name may hold are dropped, and the name is cut at 256.
        [Fact]
        public void PdfFileNamesKeepDatesAndDropInvalidCharacters()
        {
            Assert.Equal("4473_Smith_3-4-2024.pdf", CreatePDF.CleanFileName("4473_Smith_3/4/2024\0.pdf"));
            Assert.Equal(256, CreatePDF.CleanFileName(new string('a', 300)).Length);
        }

        // The electronic 4473's save: the firearms of the form are disposed of to its buyer in one transaction
        // (the disposal procedure of the shipped schema), and the firearm reads back as disposed on that date.
        [Fact]
        public void ElectronicFormSaveDisposesTheFormsFirearmToItsBuyer()
        {
            using (var sql = new SqlServerStandIn())
            {
                int firearmId;
                using (var con = new SqlConnection(sql.ConnectionString))
                {
                    con.Open();
                    firearmId = Convert.ToInt32(new SqlCommand("INSERT INTO firearms (serialnumber, make, model, acquiredate) VALUES ('RX-1001', 'Acme', 'Ranger', '2026-01-05'); SELECT SCOPE_IDENTITY();", con).ExecuteScalar());
                    var temp = new SqlCommand("INSERT INTO TempFirearm (current4473id, Firearm_ID, SerialNumber, Manufacturer, Model) VALUES (7, @id, 'RX-1001', 'Acme', 'Ranger')", con);
                    temp.Parameters.AddWithValue("@id", firearmId);
                    temp.ExecuteNonQuery();
                }
                var sale = new DateTime(2026, 3, 2);
                var buyer = new F4473 { Buyer_First_Name = "Pat", Buyer_Last_Name = "Doe", Buyer_Address = "1 Main St", Buyer_City = "Springfield", DL_Exp_Date = new DateTime(2030, 1, 1) };
                using (var db = new DataAccess())
                {
                    var firearms = Firearms_Repository.GetFirearmsByFormID(db, 7);
                    Assert.Equal(firearmId, Assert.Single(firearms).firearm_id);
                    Assert.False(Firearms_Repository.IsAlreadyDisposed(db, firearmId, sale));

                    db.StartTransaction();
                    Firearms_Repository.DisposeFirearm(db, sale, firearms[0], buyer);
                    db.CommitTransaction();

                    Assert.True(Firearms_Repository.IsAlreadyDisposed(db, firearmId, sale));
                    Assert.False(Firearms_Repository.IsAlreadyDisposed(db, firearmId, sale.AddDays(-1)));
                }
                using (var con = new SqlConnection(sql.ConnectionString))
                {
                    con.Open();
                    var read = new SqlCommand("SELECT dispositiondate, dispositionname FROM firearms WHERE id = @id", con);
                    read.Parameters.AddWithValue("@id", firearmId);
                    using (var row = read.ExecuteReader())
                    {
                        Assert.True(row.Read());
                        Assert.Equal(sale, row.GetDateTime(0));
                        Assert.StartsWith("Pat  Doe 1 Main St, Springfield", row.GetString(1));
                    }
                }
            }
        }

        // The export disposition's save (Export.ExportRecords after its checks): the firearm scanned onto the export's
        // 4473 is disposed of, its export row and the form's status are written and the form is completed, all in one
        // transaction; the firearm reads back disposed and the export row names it.
        [Fact]
        public void ExportSaveDisposesTheScannedFirearmAndKeepsItsExportRow()
        {
            using (var sql = new SqlServerStandIn())
            {
                int firearmId;
                using (var con = new SqlConnection(sql.ConnectionString))
                {
                    con.Open();
                    firearmId = Convert.ToInt32(new SqlCommand("INSERT INTO firearms (serialnumber, make, model, acquiredate) VALUES ('EX-77', 'Acme', 'Ranger', '2026-01-05'); SELECT SCOPE_IDENTITY();", con).ExecuteScalar());
                }
                var exported = new DateTime(2026, 4, 1);
                // The export's SaveForm sets the form's dates (the ID's expiration among them) from one date.
                var form = new F4473 { Buyer_First_Name = "Ana", Buyer_Last_Name = "Ruiz", Buyer_Address = "Calle 1", Buyer_City = "Lima", DL_Exp_Date = exported };
                using (var db = new DataAccess())
                {
                    Assert.True(db.SaveF4473(form));
                    Assert.True(Transaction_Repository.TransactionFirearmAdd(db, form.ID, "EX-77"));
                    var firearm = Assert.Single(Transaction_Repository.TransactionFIDGet(db, form.ID));
                    Assert.Equal(firearmId, firearm.FirearmID);

                    db.StartTransaction();
                    Firearms_Repository.DisposeFirearm(db, exported, firearm, form);
                    Exports.Insert(db, new Export_Model { FirearmID = firearm.FirearmID, FormID = form.ID, Name = "Ruiz, Ana", ExportDate = "04/01/2026" });
                    status_Repository.UpdateStatus(db, new Status_Model { id = form.ID, StatusID = 3, Notes = "Exported", Updated = exported });
                    F4473_Repository.CompleteForm(db, form.ID);
                    db.CommitTransaction();

                    Assert.True(Firearms_Repository.IsAlreadyDisposed(db, firearmId, exported));
                    Assert.Equal(3, db.GetStatus(form.ID).status);
                    Assert.Equal(1, db.GetF4473(form.ID).form4473Finalized);
                    Assert.Equal("Ruiz, Ana", db.Get<string>("SELECT Name FROM Exports WHERE firearm_id = @para_int_1", firearmId));
                }
            }
        }

        // The electronic 4473's save writes the next form sequence back (proFindFormSequence) inside its transaction,
        // where its counts (DataAccess.Get) already see what the transaction wrote; the next form reads it back.
        [Fact]
        public void TheFormSequenceWrittenInTheSaveTransactionIsReadByTheNextForm()
        {
            using (new SqlServerStandIn())
            using (var db = new DataAccess())
            {
                Assert.Equal("0", db.SelectAString("proFindFormSequence"));
                db.StartTransaction();
                db.Execute("proFindFormSequence", "42");
                Assert.Equal(1, db.Get<int>("SELECT COUNT(*) FROM Setting WHERE Name = 'FormSequence' AND Value = @para_string_1", "42"));
                db.CommitTransaction();
                Assert.Equal("42", db.SelectAString("proFindFormSequence"));
            }
        }

        // The multiple-handgun check of the electronic 4473: the handguns sold into the buyer's town within the
        // window are found, and a document row is kept for each one the report was made for.
        [Fact]
        public void HandgunSalesIntoTheBuyersTownWithinTheWindowAreFoundAndRecorded()
        {
            using (var sql = new SqlServerStandIn())
            {
                using (var con = new SqlConnection(sql.ConnectionString))
                {
                    con.Open();
                    foreach (var sale in new[] { "P1,Pistol,Springfield,2026-03-02", "R1,Revolver,Springfield,2026-02-27", "L1,Rifle,Springfield,2026-03-01",
                                                 "P2,Pistol,Chicago,2026-03-01", "P3,Pistol,Springfield,2026-02-01" })
                    {
                        string[] f = sale.Split(',');
                        var insert = new SqlCommand("INSERT INTO firearms (serialnumber, firearmtype, dispositioncity, dispositionstate, dispositionstreet1, dispositiondate) VALUES (@s, @t, @c, 'IL', '1 Main St', @d)", con);
                        insert.Parameters.AddWithValue("@s", f[0]);
                        insert.Parameters.AddWithValue("@t", f[1]);
                        insert.Parameters.AddWithValue("@c", f[2]);
                        insert.Parameters.AddWithValue("@d", DateTime.Parse(f[3]));
                        insert.ExecuteNonQuery();
                    }
                }
                using (var db = new DataAccess())
                {
                    var handguns = db.GetHandgunSales("1 Main St{Springfield{IL", new DateTime(2026, 3, 2), new DateTime(2026, 2, 25), true);
                    Assert.Equal(new[] { "R1", "P1" }, handguns.ConvertAll(h => h.SerialNumber).ToArray());
                    handguns.ForEach(db.InsertDocument);
                    Assert.Equal(2, db.Get<int>("SELECT COUNT(*) FROM FirearmDocuments WHERE serialnumber IN ('R1', 'P1')", null));
                }
            }
        }
    
        // The dispose window's disposition record (a gunsmith return makes one the same way): firearms are put on it,
        // the save's NFA step marks it pending (the status its pending check reads), a firearm can be taken off while
        // it is open and no longer once it is complete, and a deleted record takes its firearms with it.
        [Fact]
        public void ADispositionRecordHoldsItsFirearmsUntilItIsComplete()
        {
            using (var sql = new SqlServerStandIn())
            using (var db = new DBConnect())
            {
                int record = db.CreateDisposition("Gunsmith Co", "R-1", "40.00", "Barrel", "Open");
                Assert.True(record > 0);
                db.SaveDispositionItem(record, 11, 1);
                db.SaveDispositionItem(record, 12, 1);
                Assert.Equal("", db.DispStatusXref(11, DateTime.Today.AddDays(-1)));
                db.SpNfaDispositionCreate(record);
                Assert.Equal("NFA Pending", db.DispStatusXref(11, DateTime.Today));

                Assert.True(db.RemoveDisposition(12));
                db.SpDispositionComplete(record);
                Assert.False(db.RemoveDisposition(11));
                db.DeleteDisposition(record);
                Assert.Equal(0, Convert.ToInt32(sql.Scalar("SELECT COUNT(*) FROM DispositionItems")));
            }
        }

        // The dispose window's save enters the transfer to the vendor as the firearm's disposition and writes its
        // history line; the vendor's FFL expiry and corrected number are read and kept on the vendor.
        [Fact]
        public void TheTransferToTheVendorIsTheFirearmsDisposition()
        {
            using (var sql = new SqlServerStandIn())
            using (var db = new DBConnect())
            {
                int firearm = Convert.ToInt32(sql.Scalar("INSERT INTO firearms (serialnumber) VALUES ('T-1'); SELECT CAST(SCOPE_IDENTITY() AS int);"));
                Assert.True(db.SpTransferInCreate(new DateTime(2026, 3, 2), "Hill Arms", "1-23-457", firearm, "Hill Arms", "3 Hill Rd", "", "Avon, CT 06001", "555-0101", 1));
                Assert.Equal("1-23-457", sql.Scalar("SELECT dispositionffl FROM firearms WHERE id = " + firearm));
                Assert.Equal(new DateTime(2026, 3, 2), Convert.ToDateTime(sql.Scalar("SELECT dispositiondate FROM firearms WHERE id = " + firearm)));
                db.SpHistoryAdd("Transfer", firearm, 0, "NOTES", firearm.ToString(), "3/2/2026", "Title");
                Assert.Equal("Transfer", sql.Scalar("SELECT Action FROM TransactionHistory WHERE ItemID = " + firearm));

                int vendor = Convert.ToInt32(sql.Scalar("INSERT INTO Vendor (Name, FFLNumber, ExpireDate) VALUES ('Hill Arms', '1-23-000', '2020-01-01'); SELECT CAST(SCOPE_IDENTITY() AS int);"));
                Assert.True(db.IsFFLExpired(vendor, false));
                db.UpdateStoreFFLNumber(vendor, "1-23-457");
                Assert.Equal("1-23-457", sql.Scalar("SELECT FFLNumber FROM Vendor WHERE VendorID = " + vendor));
                Assert.False(db.IsFFLExpired(vendor + 1, false));
            }
        }

        // The dispose window's import step queues the listed firearms of manufacturers on the ignored list for the
        // ATF import, and reads the queue back.
        [Fact]
        public void FirearmsOfIgnoredManufacturersAreQueuedForTheAtfImport()
        {
            using (var sql = new SqlServerStandIn())
            using (var db = new DBConnect())
            {
                sql.Scalar("INSERT INTO IgnoredManufacturers (Manufacturer) VALUES ('Acme')");
                Assert.True(db.IgnoredManufacturers("Acme"));
                Assert.False(db.IgnoredManufacturers("Colt"));
                var report = new System.Data.DataTable();
                foreach (string column in new[] { "Manufacturer", "SerialNo", "ManufactureDate", "Description" })
                    report.Columns.Add(column);
                report.Rows.Add("Acme", "A-1", "2026-01-05", "Rifle");
                Assert.True(db.DEAQueueATFImport(report.Rows[0]));
                Assert.Equal("A-1", db.Select("SELECT * from DEAQueueMasterList;", 0, 0, "", "", "", false).Rows[0]["SerialNo"]);
            }
        }

        // The gunsmith return's replacement: its transaction and the scrap record of the returned item.
        [Fact]
        public void AGunsmithReturnRecordsItsTransactionAndScrap()
        {
            using (var sql = new SqlServerStandIn())
            using (var db = new DBConnect())
            {
                db.DispositionTransaction("3/2/2026", "REF-1", "C1", "Gunsmith Co", "40.00", "Barrel", "Returned", 21, 4);
                Assert.Equal("REF-1", sql.Scalar("SELECT Reference FROM DispositionTransactions WHERE FirearmID = 21"));
                db.CreateQuery("Item Scrapped", 21, 1, "Scrapped", "Gunsmith/Parts", "NEW-9");
                Assert.Equal("NEW-9", sql.Scalar("SELECT ReplacementSerial FROM scraps WHERE FID = 21 AND Type = 'Scrapped'"));
            }
        }

        // The dispose screen's bookings: a booking is dated and saved when it is not dated later, then removed.
        [Fact]
        public void ABookingIsSavedOnlyWhenNotDatedLaterAndThenRemoved()
        {
            using (var sql = new SqlServerStandIn())
            using (var db = new DBConnect())
            {
                int booking = Convert.ToInt32(sql.Scalar("INSERT INTO Bookings (customernumber, StatusDate) VALUES ('C-7', '2026-03-05'); SELECT CAST(SCOPE_IDENTITY() AS int);"));
                Assert.Equal("0", db.UpdateBookingStatusIfOlderThanToday(booking, new DateTime(2026, 3, 1)));
                Assert.Equal("1", db.UpdateBookingStatusIfOlderThanToday(booking, new DateTime(2026, 3, 6)));
                Assert.True(db.UpdateBookingStatusIfOlderThanToday(new DateTime(2026, 3, 6), "a%, b%, c", booking, "T", "N", "Cat", "Done", "note", 2));
                Assert.Equal("Done", sql.Scalar("SELECT Status FROM Bookings WHERE importkey = " + booking));
                Assert.True(db.RemoveBooking(booking));
                Assert.False(db.RemoveBooking(booking));
            }
        }

        // The manual entry window's saves dispose of the firearm of the acquisition record: a name entry under its
        // type, a 4473 entry under its run sequence.
        [Fact]
        public void AManualEntryDisposesOfTheFirearmOfItsAcquisition()
        {
            using (var sql = new SqlServerStandIn())
            using (var db = new DBConnect())
            {
                int firearm = Convert.ToInt32(sql.Scalar("INSERT INTO firearms (serialnumber) VALUES ('N-1'); SELECT CAST(SCOPE_IDENTITY() AS int);"));
                Assert.True(db.SaveManualDisposition("3/2/2026", "LEE, ANN", "5 Elm", "", "AVON", "CT", "06001", firearm, "T-88", "Name"));
                Assert.Equal("Name", sql.Scalar("SELECT dispositiontype FROM firearms WHERE id = " + firearm));
                Assert.True(db.SaveManual4473("3/3/2026", "LEE", "000123", "5 Elm", "", "AVON", "CT", "06001", firearm, "T-89"));
                Assert.Equal("000123", sql.Scalar("SELECT dispositionnumber FROM firearms WHERE id = " + firearm));
                Assert.False(db.SaveManual4473("3/3/2026", "LEE", "1", "", "", "", "", "", firearm + 1, "T-90"));
            }
        }

        // The Form 3 disposition's save: each firearm of the chosen form is marked disposed of on the date (a second
        // save of it is refused as a duplicate), names the party the form goes to and is logged with the user.
        [Fact]
        public void Form3SaveDisposesTheFormsFirearmsOnceAndLogsThemWithTheUser()
        {
            using (var sql = new SqlServerStandIn())
            {
                int firearmId;
                using (var con = new SqlConnection(sql.ConnectionString))
                {
                    con.Open();
                    firearmId = Convert.ToInt32(new SqlCommand("INSERT INTO firearms (serialnumber, make, model) VALUES ('SB-7', 'Acme', 'Short'); SELECT SCOPE_IDENTITY();", con).ExecuteScalar());
                    new SqlCommand("INSERT INTO users (user_name) VALUES ('clerk')", con).ExecuteNonQuery();
                }
                var page = new DataTable();
                page.Columns.Add("Manufacturer");
                page.Rows.Add("North Range SOT");
                var items = new DataTable();
                items.Columns.Add("InventoryKeyID", typeof(int));
                items.Rows.Add(firearmId);
                string date = new DateTime(2026, 3, 2).ToString();
                var db = new DBConnect();

                Assert.Equal("Inserted", Inventory.InsertNewDisposition(db, firearmId, date));
                Assert.True(FFLDataHandler.InsertCoresUsers(db, date, page, items, "clerk"));
                Assert.Equal("Duplicate", Inventory.InsertNewDisposition(db, firearmId, new DateTime(2026, 3, 3).ToString()));

                using (var con = new SqlConnection(sql.ConnectionString))
                {
                    con.Open();
                    var read = new SqlCommand("SELECT f.dispositiondate, f.dispositionname, l.UserID, u.id FROM firearms f JOIN DisposalLog l ON l.FirearmID = f.id JOIN users u ON u.user_name = 'clerk' WHERE f.id = @id", con);
                    read.Parameters.AddWithValue("@id", firearmId);
                    using (var row = read.ExecuteReader())
                    {
                        Assert.True(row.Read());
                        Assert.Equal(new DateTime(2026, 3, 2), row.GetDateTime(0));
                        Assert.Equal("North Range SOT", row.GetString(1));
                        Assert.Equal(row.GetInt32(3), row.GetInt32(2));
                    }
                }
            }
        }

        // The Scrap list's filter under each choice (Submitted, Approved, Denied, Destroyed, All) narrows the listed scrap
        // forms to those whose column holds the typed text; Destroyed matches the approval date as text.
        [Fact]
        public void ScrapFiltersNarrowTheListUnderEachChoice()
        {
            using (var sql = new SqlServerStandIn())
            {
                sql.Scalar("INSERT INTO DispositionForms (Firearm, SW, Approved, Dispositor, approvedDate) VALUES " +
                    "('SN-1', 'Smith', 'Jones', 'Lee', '2026-03-02'), ('SN-2', 'Brown', 'King', 'Ray', '2026-04-09')");
                using (var scrap = new TelvoLio.Dispositions.Scrap())
                {
                    Func<string, object> field = name => typeof(TelvoLio.Dispositions.Scrap).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(scrap);
                    typeof(TelvoLio.Dispositions.Scrap).GetMethod("Scrap_Load", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(scrap, new object[] { null, EventArgs.Empty });
                    Assert.Equal(2, ((DataView)field("dataView")).Count);
                    foreach (var choice in new[] { Tuple.Create("rdbtnSubmitted", "Smi", "SN-1"), Tuple.Create("rdbtnApproved", "Kin", "SN-2"),
                        Tuple.Create("rdbtnDenied", "Lee", "SN-1"), Tuple.Create("rdbtnDestroyed", "04-09", "SN-2"), Tuple.Create("rdbtnAll", "SN-1", "SN-1") })
                    {
                        ((System.Windows.Forms.RadioButton)field(choice.Item1)).Checked = true;
                        scrap.textBoxFilter.Text = choice.Item2;
                        var view = (DataView)field("dataView");
                        Assert.Equal(choice.Item3, Assert.Single(view.Cast<DataRowView>())["Firearm"]);
                    }
                }
            }
        }

        // Adding a firearm to a 4473 (AddFirearmDialog): the list shows the serials of the firearms in stock, and picking
        // one stores it on the form (TempFirearm) with its serial.
        [Fact]
        public void AddFirearmDialogListsTheSerialsAndStoresThePickedFirearmOnThe4473()
        {
            using (var sql = new SqlServerStandIn())
            {
                sql.Scalar("INSERT INTO ATFFirearmType (FirearmCode, FirearmType, ShortName) VALUES ('1', 'Pistol', 'P'); " +
                    "INSERT INTO firearms (serialnumber, manufacturer, model, firearmtype) VALUES ('AF-100', 'Acme', 'Ranger', 'P'), ('AF-200', 'Acme', 'Scout', 'P')");
                using (var dialog = new AddFirearmDialog { F4473ID = 12 })
                {
                    dialog.Show();
                    var combo = dialog.comboBoxExSerialNumber;
                    Assert.Equal(new[] { "AF-100", "AF-200" }, Enumerable.Range(0, combo.Items.Count).Select(i => combo.GetItemText(combo.Items[i])));
                    combo.SelectedIndex = 1;
                }
                Assert.Equal("AF-200", sql.Scalar("SELECT SerialNumber FROM TempFirearm WHERE current4473id = 12"));
            }
        }

        // A pick in the Add firearm dialog links the firearm of that serial, make and model when two in stock share the
        // serial; a firearm whose type has no ATF match is stored with type code 1.
        [Fact]
        public void AddFirearmDialogLinksThePickedMakeOfASharedSerialAndTakesCodeOneForATypeWithoutMatch()
        {
            using (var sql = new SqlServerStandIn())
            {
                int acme = Convert.ToInt32(sql.Scalar("INSERT INTO firearms (serialnumber, manufacturer, model, firearmtype) VALUES ('DUP-1', 'Acme', 'Ranger', 'P'); SELECT SCOPE_IDENTITY();"));
                sql.Scalar("INSERT INTO firearms (serialnumber, manufacturer, model, firearmtype) VALUES ('DUP-1', 'Kerr', 'Scout', 'P'), ('RC-9', 'Acme', 'Lower', 'Receiver'); " +
                    "INSERT INTO ATFFirearmType (FirearmCode, FirearmType, ShortName) VALUES ('1', 'Pistol', 'P')");
                Func<int, Func<AvailableSN_Model, bool>, AvailableSN_Model> pick = (form, which) =>
                {
                    using (var dialog = new AddFirearmDialog { F4473ID = form })
                    {
                        dialog.Show();
                        var combo = dialog.comboBoxExSerialNumber;
                        var firearm = combo.Items.Cast<AvailableSN_Model>().Single(which);
                        combo.SelectedIndex = combo.Items.IndexOf(firearm);
                        return firearm;
                    }
                };
                pick(21, f => f.Firearm_ID == acme);
                Assert.Equal(acme, Convert.ToInt32(sql.Scalar("SELECT Firearm_ID FROM TempFirearm WHERE current4473id = 21")));
                Assert.Equal(1, pick(22, f => f.ser == "RC-9").FirearmType);
                Assert.Equal("RC-9", sql.Scalar("SELECT SerialNumber FROM TempFirearm WHERE current4473id = 22"));
            }
        }
    }
}

using System;
using System.Collections;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using Xunit;

namespace TelvoLio.Tests
{
    // Jobs of the 4473 seller and NFA parts through the program's own classes.
    public class Form4473NFATests
    {
        // The seller wizard loads the ATF firearm types when it opens (LoadIntervalAndTypes) through
        // ATFFirearmTypeProcedure, which reads them with the program's DataAccess and orders them by name.
        [Fact]
        public void SellerWindowReadsTheFirearmTypesOrderedByName()
        {
            using (var sql = new SqlServerStandIn())
            {
                using (var con = new SqlConnection(sql.ConnectionString))
                {
                    con.Open();
                    var insert = new SqlCommand("INSERT INTO ATFFirearmType (FirearmCode, FirearmType, FirearmTypeKey) VALUES ('3', 'Rifle', 2), ('1', 'Pistol', 1), ('0', 'Frame', 3);", con);
                    insert.ExecuteNonQuery();
                }
                MethodInfo read = Type.GetType("TelvoLio.Seller.ATFFirearmTypeProcedure, TelvoLio", true).GetMethod("ReadByFullDescription", BindingFlags.Public | BindingFlags.Static);
                using (var data = new DataAccess())
                {
                    var types = ((IEnumerable)read.Invoke(null, new object[] { data })).Cast<TelvoLio.Models.ATFFirearmType_Model>().ToList();
                    Assert.Equal(new[] { "Frame", "Pistol", "Rifle" }, types.Select(t => t.FirearmType));
                    Assert.Equal(new[] { "0", "1", "3" }, types.Select(t => t.Code));
                }
            }
        }

        // Splitting a 4473 in the seller wizard: the form's next firearm number follows the last one on its status
        // row, the moved firearms go on the pending list, and one taken off the disposition is gone.
        [Fact]
        public void ASplitFormTakesTheNextNumberAndItsMovedFirearmsCanBeTakenOff()
        {
            using (var sql = new SqlServerStandIn())
            {
                using (var con = new SqlConnection(sql.ConnectionString))
                {
                    con.Open();
                    new SqlCommand("INSERT INTO Status (id, LastTransferNumber) VALUES (5, 3)", con).ExecuteNonQuery();
                }
                using (var data = new DataAccess())
                {
                    int next = data.GetNextFirearmNumber(new TelvoLio.Models.F4473 { id = 5 });
                    Assert.Equal(4, next);
                    data.InsertAvailableSN(new TelvoLio.Models.AvailableSN_Model { current4473id = 9, SerialNumber = "SPLIT1", Manufacturer = "Acme", FirearmNumber = next });
                    var moved = Assert.Single(data.GetTempFirearmsByID(9));
                    Assert.Equal("SPLIT1", moved.SerialNumber);
                    Assert.True(data.RemoveDispositionStatus(moved.ID));
                    Assert.False(data.RemoveDispositionStatus(moved.ID));
                    Assert.Empty(data.GetTempFirearmsByID(9));
                }
            }
        }

        // The seller's summary page (LoadSellerDetails) shows the stored 4473 the window loads with
        // Globals.RetrieveFormF4473: its boxes read the record's columns through the window's helper calls
        // (last name, birth date, the yes/no answer of question 21.b, the pawn mark).
        [Fact]
        public void SellerSummaryReadsTheFieldsOfAStored4473()
        {
            using (var sql = new SqlServerStandIn())
            {
                using (var con = new SqlConnection(sql.ConnectionString))
                {
                    con.Open();
                    new SqlCommand("INSERT INTO F4473 (Last_Name, First_Name, DOB, Q21B, Is_Pawn) VALUES ('Carter', 'Ann', '1980-04-02', 0, 1);", con).ExecuteNonQuery();
                }
                Func<string, object[], object> call = (name, args) => Type.GetType("TelvoLio.Seller." + name + ", TelvoLio", true).GetMethod("Invoke", BindingFlags.Public | BindingFlags.Static).Invoke(null, args);
                object form;
                using (var data = new DataAccess())
                {
                    form = Type.GetType("TelvoLio.Seller.Globals, TelvoLio", true).GetMethod("RetrieveFormF4473").Invoke(null, new object[] { data, 1 });
                }
                Assert.Equal("Carter", call("SingletonHolder1253", new[] { form }));
                Assert.Equal("Ann", call("FieldValueReader", new[] { form }));
                Assert.Equal(new DateTime(1980, 4, 2), call("InstanceHolder076", new[] { form }));
                Assert.Equal(0, call("InstanceHolder143", new[] { form }));
                Assert.Equal(1, call("FieldHolder001", new[] { form }));
            }
        }

        // The seller window's record boxes (F4473Seller.HandleFieldValidated, wired to their Validated events by the designer part): the buyer's
        // name goes into the 4473, and for a record of type 1 the record's number becomes its serial number and fills the
        // serial box; a blank stock number leaves the stored one; the issue date, city and serial boxes are stored by their
        // own text while the base combo and second address line are empty.
        [Fact]
        public void SellerWindowStoresTheValidatedBuyerNameAndCopiesTheNumberToTheSerial()
        {
            const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
            using (var window = (System.Windows.Forms.Form)Activator.CreateInstance(Type.GetType("TelvoLio.Seller.F4473Seller, TelvoLio", true)))
            {
                var form = new TelvoLio.Models.F4473 { Type = 1, Number = "N-77", StockNumber = "S1" };
                window.GetType().GetField("currentForm", Private).SetValue(window, form);
                Func<string, System.Windows.Forms.Control> box = name => (System.Windows.Forms.Control)window.GetType().GetField(name, Private).GetValue(window);
                MethodInfo validated = typeof(System.Windows.Forms.Control).GetMethod("OnValidated", Private);
                box("buyerNameBox").Text = "  Ann Carter ";
                validated.Invoke(box("buyerNameBox"), new object[] { EventArgs.Empty });
                box("stockNumberBox").Text = " ";
                validated.Invoke(box("stockNumberBox"), new object[] { EventArgs.Empty });

                Assert.Equal("Ann Carter", form.BuyerName);
                Assert.Equal("N-77", form.SerialNumber);
                Assert.Equal("N-77", box("serialNumberBox").Text);
                Assert.Equal("S1", form.StockNumber);

                box("issueDateBox").Text = new DateTime(2020, 3, 15).ToString("MM/dd/yyyy", System.Globalization.CultureInfo.CurrentCulture);
                validated.Invoke(box("issueDateBox"), new object[] { EventArgs.Empty });
                box("cityBox").Text = " Dover ";
                validated.Invoke(box("cityBox"), new object[] { EventArgs.Empty });
                box("serialNumberBox").Text = " SN-9 ";
                validated.Invoke(box("serialNumberBox"), new object[] { EventArgs.Empty });
                Assert.Equal(new DateTime(2020, 3, 15), form.IssueDate);
                Assert.Equal("Dover", form.City);
                Assert.Equal("SN-9", form.SerialNumber);
            }
        }

        // The seller window's buyer name box (F4473Seller.ValidatePurchaseDate, wired to its TextChanged): for a record corrected from batch
        // only, the typed name becomes the record's transfer text and fills the serial box.
        [Fact]
        public void SellerWindowCopiesTheBuyerNameOfABatchCorrectedRecordToTheSerialBox()
        {
            const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
            using (var window = (System.Windows.Forms.Form)Activator.CreateInstance(Type.GetType("TelvoLio.Seller.F4473Seller, TelvoLio", true)))
            {
                var form = new TelvoLio.Models.F4473 { IsCorrectedFromBatchOnly = true };
                window.GetType().GetField("currentForm", Private).SetValue(window, form);
                Func<string, System.Windows.Forms.Control> box = name => (System.Windows.Forms.Control)window.GetType().GetField(name, Private).GetValue(window);
                box("buyerNameBox").Text = " Bo Lee ";

                Assert.Equal("Bo Lee", form.WhenTransfered);
                Assert.Equal("Bo Lee", box("serialNumberBox").Text);
            }
        }

        // The manual 4473 window's save (Manual4473.ShowDesktopAlert): the firearm category marks go into the record's
        // F4473 row, and the update after it writes the record's status row, which the point-of-sale acknowledgement
        // window (WaitingAck, Processing.VerifyAckPosIpad) then reads.
        [Fact]
        public void Manual4473SaveStoresTheCategoryMarksAndTheStatusTheAcknowledgementReads()
        {
            using (var sql = new SqlServerStandIn())
            using (var db = new DBConnect())
            {
                using (var con = new SqlConnection(sql.ConnectionString))
                {
                    con.Open();
                    new SqlCommand("INSERT INTO F4473 (Last_Name) VALUES ('Carter'); INSERT INTO Status (id, StatusCode, Comment) VALUES (1, 0, 'old');", con).ExecuteNonQuery();
                }
                Func<string, object[], object> call = (name, args) => Type.GetType(name + ", TelvoLio", true).GetMethod("Invoke", BindingFlags.Public | BindingFlags.Static).Invoke(null, args);
                call("App.Singletons.SingletonHolder0242", new object[] { db, 1, "X", "", "X" });
                Assert.Equal(true, call("App.Singletons.StaticHolder98", new object[] { db, 1, "", 7 }));
                Assert.Equal(false, call("App.Singletons.StaticHolder98", new object[] { db, 2, "", 7 }));
                using (var con = new SqlConnection(sql.ConnectionString))
                {
                    con.Open();
                    var row = new SqlCommand("SELECT Type_of_firearm_handgun, Type_of_firearm_long_gun, Type_of_firearm_other_firearm FROM F4473 WHERE id = 1", con).ExecuteReader();
                    Assert.True(row.Read());
                    Assert.Equal(new object[] { "X", "", "X" }, new[] { row[0], row[1], row[2] });
                }
                MethodInfo verify = Type.GetType("TelvoLio.Form4473.Processing, TelvoLio", true).GetMethod("VerifyAckPosIpad", BindingFlags.Public | BindingFlags.Static);
                Assert.Equal(7, verify.Invoke(null, new object[] { db, "1" }));
                Assert.Equal(0, verify.Invoke(null, new object[] { db, "2" }));
            }
        }

        // The manual 4473 window's lists: the FFL picker its background worker fills (ComboFiller) shows the dealers' FFL
        // numbers in order, and the firearms grid (LoadGrid) lists only this form's firearms, id first, serial second.
        [Fact]
        public void Manual4473ListsTheDealersFFLNumbersAndTheFormsFirearms()
        {
            using (var sql = new SqlServerStandIn())
            using (var db = new DBConnect())
            {
                using (var con = new SqlConnection(sql.ConnectionString))
                {
                    con.Open();
                    new SqlCommand("INSERT INTO Vendor (Name, FFLNumber) VALUES ('B', '9-87-654-01-2B-54321'), ('A', '1-23-456-07-8A-12345'), ('C', ''); " +
                        "INSERT INTO TempFirearm (current4473id, Firearm_ID, SerialNumber) VALUES (5, 41, 'M1'), (6, 42, 'OTHER'), (5, 43, 'M2');", con).ExecuteNonQuery();
                }
                var picker = new DevComponents.DotNetBar.Controls.ComboBoxEx();
                object filler = Activator.CreateInstance(Type.GetType("TelvoLio.Form4473.ComboFiller, TelvoLio", true));
                filler.GetType().GetField("ComboBox").SetValue(filler, picker);
                filler.GetType().GetMethod("FillComboBox").Invoke(filler, null);
                var table = (System.Data.DataTable)picker.DataSource;
                Assert.Equal(new[] { "1-23-456-07-8A-12345", "9-87-654-01-2B-54321" }, table.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["FFLNumber"]));

                var constant = Type.GetType("TelvoLio.Form4473.Constant+WS4473, TelvoLio", true);
                string query = (string)constant.GetProperty("selElicitationWhereStatus", BindingFlags.Public | BindingFlags.Static).GetValue(null);
                var rows = db.FillData(query, 5, 0, null, null, null, false).Rows.Cast<System.Data.DataRow>().ToList();
                Assert.Equal(new object[] { 41, 43 }, rows.Select(r => r[0]));
                Assert.Equal(new object[] { "M1", "M2" }, rows.Select(r => r[1]));
            }
        }

        // The Form 4 window (NFAForm4Data2020.LoadRecord) reads the 4473's NFA information by the 4473's F4473_ID and
        // the officer (CLEO) it names; a 4473 without one gets an empty record, an unknown officer none.
        [Fact]
        public void Form4WindowReadsTheNFAInformationAndItsOfficer()
        {
            using (var sql = new SqlServerStandIn())
            {
                using (var con = new SqlConnection(sql.ConnectionString))
                {
                    con.Open();
                    new SqlCommand("INSERT INTO Leos (Agency, LeoName, LeoTitle) VALUES ('County Sheriff', 'Dana Reyes', 'Sheriff');"
                        + "INSERT INTO NFA_Info (F4473_ID, Responsible_Person_ID, Transferee_Type) VALUES (12, '1', 'Individual');", con).ExecuteNonQuery();
                }
                Func<string, object[], object> call = (name, args) => Type.GetType("TelvoLio.NFA." + name + ", TelvoLio", true).GetMethod("Invoke", BindingFlags.Public | BindingFlags.Static).Invoke(null, args);
                using (var data = new DataAccess())
                {
                    var info = (TelvoLio.Models.NFA_Info_Model)call("Marker084", new object[] { data, 12 });
                    Assert.Equal("Individual", info.Transferee_Type);
                    int officer = (int)call("SingletonHolder0643", new object[] { info });
                    var leo = (TelvoLio.Models.Leos_Model)call("SingletonHolder1052", new object[] { data, officer });
                    Assert.Equal("Dana Reyes", leo.Leo_Name);
                    Assert.Equal("County Sheriff", leo.Department_Name);
                    Assert.Null(((TelvoLio.Models.NFA_Info_Model)call("Marker084", new object[] { data, 13 })).Responsible_Person_ID);
                    Assert.Null(call("SingletonHolder1052", new object[] { data, 2 }));
                }
            }
        }

        // The eForm 4 window's request queries (eForm4.ScrapePagesOnMouseDown): the request's Forms_NFA row by its
        // form id fills the eForm pages, and the request is marked submitted before they are filled.
        [Fact]
        public void EForm4ReadsTheRequestAndMarksItSubmitted()
        {
            using (var sql = new SqlServerStandIn())
            using (var db = new DBConnect())
            {
                using (var con = new SqlConnection(sql.ConnectionString))
                {
                    con.Open();
                    new SqlCommand("INSERT INTO Forms_NFA (formid, make, serial_number) VALUES (4, 'Acme', 'SN-4'), (5, 'Bolt', 'SN-5');", con).ExecuteNonQuery();
                }
                Func<string, object[], object> call = (name, args) => Type.GetType("TelvoLio.NFA." + name + ", TelvoLio", true).GetMethod("Invoke", BindingFlags.Public | BindingFlags.Static).Invoke(null, args);
                var summary = (System.Data.DataTable)call("SummaryTableQuery", new object[] { db, "5" });
                Assert.Single(summary.Rows);
                Assert.Equal("SN-5", summary.Rows[0]["serial_number"]);
                call("QueryRunner", new object[] { db, "5" });
                using (var con = new SqlConnection(sql.ConnectionString))
                {
                    con.Open();
                    Assert.Equal(1, Convert.ToInt32(new SqlCommand("SELECT COUNT(*) FROM Forms_NFA WHERE date_submitted IS NOT NULL", con).ExecuteScalar()));
                    Assert.Equal(5, Convert.ToInt32(new SqlCommand("SELECT formid FROM Forms_NFA WHERE date_submitted IS NOT NULL", con).ExecuteScalar()));
                }
            }
        }

        // The seller window opens (its settings read) and a click on a row of its buyer list loads that row's 4473.
        [Fact]
        public void SellerWindowOpensAndARowClickLoadsThatForm()
        {
            const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
            using (var sql = new SqlServerStandIn())
            {
                sql.Scalar("INSERT INTO F4473 (Last_Name) VALUES ('Carter'), ('Lee'); INSERT INTO Status (id, status, lastname) VALUES (2, 1, 'Lee')");
                TelvoLio.Global._user_id = Convert.ToInt32(sql.Scalar("INSERT INTO users (user_name) VALUES ('clerk'); SELECT SCOPE_IDENTITY()"));
                using (var window = (System.Windows.Forms.Form)Activator.CreateInstance(Type.GetType("TelvoLio.Seller.F4473Seller, TelvoLio", true)))
                {
                    window.Show();
                    var grid = (System.Windows.Forms.DataGridView)window.GetType().GetField("BuyerGrid", Private).GetValue(window);
                    grid.Rows[0].Selected = true;
                    typeof(System.Windows.Forms.DataGridView).GetMethod("OnCellClick", Private).Invoke(grid, new object[] { new System.Windows.Forms.DataGridViewCellEventArgs(1, 0) });
                    var form = (TelvoLio.Models.F4473)window.GetType().GetField("currentForm", Private).GetValue(window);
                    Assert.Equal("Lee", form?.Last_Name);
                }
            }
        }
    }
}

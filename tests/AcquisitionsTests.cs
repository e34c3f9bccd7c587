using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TelvoLio.Tests
{
    // The acquisitions part (src/TelvoLio/Acquire): the sequential serial number window, the acquire windows' save into the
    // book and the firearm lists of their combos.
    public class AcquisitionsTests
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        static void Type(Form form, string box, string text)
        {
            ((Control)form.GetType().GetField(box, Private).GetValue(form)).Text = text;
        }

        [Fact]
        public void AddSequentialNumbersSerialsFromTheStartAndSkipsOnesAlreadyInTheBook()
        {
            using (var sql = new SqlServerStandIn())
            {
                using (var con = new SqlConnection(sql.ConnectionString))
                {
                    con.Open();
                    new SqlCommand("INSERT INTO F_T4473 (SerialNumber, EntryTypeKey) VALUES ('AB008X', 'I')", con).ExecuteNonQuery();
                }
                var serials = new DataTable();
                foreach (string column in new[] { "SerialNumber", "Prefix", "Number", "Suffix" })
                    serials.Columns.Add(column);
                using (var window = new TelvoLio.Acquire.AddSequential(serials))
                {
                    // DataAccess has no setting of its own for the server: it is pointed at the stand-in here.
                    var data = (DataAccess)window.GetType().GetField("dataAccess", Private).GetValue(window);
                    data.staticConnectString = sql.ConnectionString;
                    Type(window, "prefixBox", "AB");
                    Type(window, "textBoxStart", "007");
                    Type(window, "fromSerialBox", "3");
                    Type(window, "textBoxSuffix", "X");
                    window.GetType().GetMethod("GenerateSerials", Private).Invoke(window, null);

                    Assert.Equal(new[] { "AB007X", "AB009X" }, serials.Rows.Cast<DataRow>().Select(r => (string)r["SerialNumber"]));
                    Assert.Equal("009", serials.Rows[1]["Number"]);
                    Assert.Equal("2", ((Control)window.GetType().GetField("countBox", Private).GetValue(window)).Text);
                    // The entry boxes are emptied for the next run.
                    Assert.Equal("", ((Control)window.GetType().GetField("textBoxStart", Private).GetValue(window)).Text);

                    // The allow-blanks switch is kept as a program setting (SetAppSetting: added, then changed).
                    var allowBlanks = (DevComponents.DotNetBar.Controls.SwitchButton)window.GetType().GetField("switchUsePrefix", Private).GetValue(window);
                    allowBlanks.Value = true;
                    Assert.Equal("True", data.GetAppSetting("AllowBlanks", "AllowBlanks", false));
                    allowBlanks.Value = false;
                    Assert.Equal("False", data.GetAppSetting("AllowBlanks", "AllowBlanks", false));
                }
            }
        }

        // A helper call of the acquire windows (internal to the program), by name.
        static object Helper(string name, params object[] args)
        {
            var type = System.Type.GetType("Singletons." + name + ", TelvoLio", true);
            return type.GetMethod("Invoke", args.Select(a => a.GetType()).ToArray()).Invoke(null, args);
        }

        [Fact]
        public void AnAcquisitionSavedAsTheAcquireWindowSavesItShowsInTheBoundBook()
        {
            using (var sql = new SqlServerStandIn())
            using (var db = new DBConnect())
            {
                var data = new DataAccess();
                const int acquireId = 4711;
                // AddFirearmClick: the acquisition's firearm table, a new row with the entered firearm and the
                // acquisition's record, written back through the window's connection.
                var firearms = (DataTable)Helper("SingletonHolder1342", data, "SELECT * FROM firearms WHERE tempid = @para_int_1", acquireId, 0, "", "", "", false);
                Helper("InstanceHolder44", firearms, "firearms");
                DataRow row = firearms.NewRow();
                row["Manufacturer"] = "COLT";
                row["model"] = "1911";
                row["serialnumber"] = "CX1234";
                row["firearmtype"] = "Pistol";
                row["calibergauge"] = ".45";
                row["tempid"] = acquireId;
                row["acquiredate"] = new DateTime(2024, 3, 1);
                row["acquirename"] = "Acme Arms";
                firearms.Rows.Add(row);
                Assert.True((bool)Helper("SingletonHolder0362", db, firearms, false));

                // UpdateAcquireDate: the acquisition's record with a new date, saved under the acquisition's id.
                var record = firearms.Clone();
                record.Rows.Add(record.NewRow());
                record.Rows[0]["acquiredate"] = new DateTime(2024, 3, 4);
                record.Rows[0]["acquirename"] = "Acme Arms";
                record.Rows[0]["acquireffl"] = "3-36-012-01-2F-12345";
                Helper("SingletonHolder029", data, record, acquireId);

                // The bound book (ReportEllavan, all transactions) reads it back.
                DataTable book = TelvoLio.Standard.AdoUtility.GetReportDataTable(new DBConnect("EllavanReports"), "getEllavanAllTransactions", 0, 5, "", "", "", false);
                DataRow line = Assert.Single(book.Rows.Cast<DataRow>());
                Assert.Equal("COLT", line["manufacturer"]);
                Assert.Equal("CX1234", line["serialnumber"]);
                Assert.Equal(new DateTime(2024, 3, 4), line["acquiredate"]);
                Assert.Equal("3-36-012-01-2F-12345", line["acquireffl"]);
            }
        }

        [Fact]
        public void AFirearmComboListsEachValueOfItsColumnOnceAndTheInStockFirearms()
        {
            using (var sql = new SqlServerStandIn())
            {
                using (var con = new SqlConnection(sql.ConnectionString))
                {
                    con.Open();
                    new SqlCommand("INSERT INTO firearms (Manufacturer, model) VALUES ('RUGER', '10/22'), ('COLT', '1911'), ('RUGER', 'LCP')", con).ExecuteNonQuery();
                    new SqlCommand("UPDATE firearms SET dispositiondate = '2024-05-01' WHERE model = 'LCP'", con).ExecuteNonQuery();
                }
                using (var combo = new TelvoLio.Acquire.ComboBoxFirearms { ComboType = TelvoLio.Acquire.ComboTypeFirearmsEnum.Manufacturer })
                {
                    combo.LoadFirearms();
                    Assert.Equal(new[] { "RUGER", "COLT" }, combo.ComboDataDT.Rows.Cast<DataRow>().Select(r => (string)r["Manufacturer"]));

                    combo.ComboType = TelvoLio.Acquire.ComboTypeFirearmsEnum.OnlyAvailableByManufacturer;
                    combo.LoadFirearms();
                    Assert.Equal(new[] { "COLT", "RUGER" }, combo.ComboDataDT.Rows.Cast<DataRow>().Select(r => (string)r["Manufacturer"]));
                    Assert.Equal("10/22", combo.ComboDataDT.Rows[1]["Model"]);
                }
            }
        }

        // "New Dealer" in the acquire window: the vendor's next transaction number is taken, and the pending list
        // under the acquisition's id is cleared (other acquisitions keep theirs).
        [Fact]
        public void ANewDealerTransactionTakesTheNextNumberAndClearsThePendingList()
        {
            using (var sql = new SqlServerStandIn())
            {
                using (var con = new SqlConnection(sql.ConnectionString))
                {
                    con.Open();
                    new SqlCommand("INSERT INTO firearms (serialnumber, tempid) VALUES ('PEND1', 0), ('OTHER', 5)", con).ExecuteNonQuery();
                }
                var data = new DataAccess();
                Assert.Equal("1", data.SetVendorTranID("New Dealer"));
                Assert.Equal("2", data.SetVendorTranID("New Dealer"));
                data.ClearDocumentList("1", true, 0, 0, "", "");
                Assert.Equal(new[] { "OTHER" }, data.Select("SELECT serialnumber FROM firearms WHERE tempid IS NOT NULL").Rows.Cast<DataRow>().Select(r => (string)r[0]));
            }
        }

        // The acquire windows' licence box where the short format is demanded: a long number is no valid short one (it
        // goes to the correction), while the short number the correction makes of it is.
        [Fact]
        public void TheLicenceBoxTakesALongNumberForNoShortOne()
        {
            bool demand = Global._FullFFL;
            try
            {
                Global._FullFFL = false;
                using (var box = new TelvoLio.Controls.TextBoxFFLValidator())
                {
                    Assert.False(box.ValidFFL("1-23-456-78-90-12345"));
                    Assert.True(box.FFLLong);
                    Assert.True(box.ValidFFL("1-78-90-12345"));
                }
            }
            finally
            {
                Global._FullFFL = demand;
            }
        }

        // The manufacturer window's job grid: jobs newest first under the captions given, inactive or old ones only when asked.
        [Fact]
        public void TheJobGridListsTheManufacturersActiveRecentJobs()
        {
            using (var sql = new SqlServerStandIn())
            {
                using (var con = new SqlConnection(sql.ConnectionString))
                {
                    con.Open();
                    var insert = new SqlCommand("INSERT INTO acquisitions_master (description, ffl, created, inactive) VALUES ('Old', 'F1', @old, 0), ('Idle', 'F2', @now, 1), ('New', 'F3', @now, 0)", con);
                    insert.Parameters.AddWithValue("@old", DateTime.Today.AddDays(-40));
                    insert.Parameters.AddWithValue("@now", DateTime.Today);
                    insert.ExecuteNonQuery();
                }
                var data = new DataAccess();
                DataTable jobs = data.GetJobsInStages("Job", "Customer", "Contact", 30, false);
                Assert.Equal(new[] { "New" }, jobs.Rows.Cast<DataRow>().Select(r => (string)r["Job"]));
                Assert.Equal(3, data.GetJobsInStages("Job", "Customer", "Contact", 0, true).Rows.Count);
            }
        }
    }
}

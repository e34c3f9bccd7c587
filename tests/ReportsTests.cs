using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TelvoLio.Tests
{
    // The record book reports: the listings the report windows read through the program's DBConnect.
    public class ReportsTests
    {
        static void AddFirearm(SqlConnection con, string serial, string importer, string acquired, string disposed, int nfaForm)
        {
            var insert = new SqlCommand("INSERT INTO firearms (serialnumber, Manufacturer, importer, acquiredate, dispositiondate, nfa_form_id) VALUES (@serial, 'Acme', @importer, @acquired, @disposed, @nfa)", con);
            insert.Parameters.AddWithValue("@serial", serial);
            insert.Parameters.AddWithValue("@importer", (object)importer ?? DBNull.Value);
            insert.Parameters.AddWithValue("@acquired", DateTime.Parse(acquired));
            insert.Parameters.AddWithValue("@disposed", disposed == null ? (object)DBNull.Value : DateTime.Parse(disposed));
            insert.Parameters.AddWithValue("@nfa", nfaForm);
            insert.ExecuteNonQuery();
        }

        static string[] Serials(DataTable table)
        {
            return table.Rows.Cast<DataRow>().Select(r => (string)r["serialnumber"]).ToArray();
        }

        // The dated import report (ImportDatedReport's listings): imported firearms acquired between its dates, both
        // days included; the 5320(b) listings split them by NFA registration.
        [Fact]
        public void TheDatedImportListingsReadTheImportedFirearmsAcquiredBetweenTheDates()
        {
            using (var sql = new SqlServerStandIn())
            {
                using (var con = new SqlConnection(sql.ConnectionString))
                {
                    con.Open();
                    AddFirearm(con, "IMP-NFA", "Century", "2024-03-01", null, 7);
                    AddFirearm(con, "IMP-2", "Century", "2024-03-31 15:00", null, 0);
                    AddFirearm(con, "DOMESTIC", null, "2024-03-10", null, 0);
                    AddFirearm(con, "IMP-LATE", "Century", "2024-04-01", null, 0);
                }
                var db = new DBConnect();
                Func<string, DataTable> list = d => TelvoLio.ImportDated.GetDailyListReportData.GetStoreInfo(db, d, 0, 0, "03/01/2024", "03/31/2024", "", false);
                Assert.Equal(new[] { "IMP-NFA", "IMP-2" }, Serials(list("LIST ALL")));
                Assert.Equal(new[] { "IMP-NFA" }, Serials(list("LIST 5320(b)")));
                Assert.Equal(new[] { "IMP-2" }, Serials(list("LIST NON-5320(b)")));
            }
        }

        // The export window's listings (ExportEllavan): acquisitions, dispositions, or the whole book.
        [Fact]
        public void TheExportListingsSplitTheBookIntoAcquisitionsAndDispositions()
        {
            using (var sql = new SqlServerStandIn())
            {
                using (var con = new SqlConnection(sql.ConnectionString))
                {
                    con.Open();
                    AddFirearm(con, "SOLD", null, "2024-01-05", "2024-02-01", 0);
                    AddFirearm(con, "STOCK", null, "2024-01-02", null, 0);
                }
                var db = new DBConnect();
                Assert.Equal(new[] { "STOCK", "SOLD" }, Serials(TelvoLio.Core.EllaVan.getEllavanData(db, "Incoming", -1, 0, "", "", "", false)));
                Assert.Equal(new[] { "SOLD" }, Serials(TelvoLio.Core.EllaVan.getEllavanData(db, "Outgoing", -1, 0, "", "", "", false)));
                Assert.Equal(2, TelvoLio.Core.EllaVan.getEllavanData(db, "ATF_5300.23", -1, 0, "", "", "", false).Rows.Count);
            }
        }

        // The trace window (opened by the ribbon with the store information) lists the bound books that DBEllavansParent
        // gives, sorted on the year of each book's first date.
        [Fact]
        public void TheTraceWindowListsTheBoundBooksInYearOrder()
        {
            using (var sql = new SqlServerStandIn())
            {
                sql.Scalar("INSERT INTO firearms (serialnumber, BoundBookNo, BB_Date) VALUES ('A1', 'Alpha', '2024-02-01'), " +
                    "('A2', 'Alpha', '2024-06-01'), ('B1', 'Bravo', '2019-03-01')");
                using (var window = new TelvoLio.FirearmTrace.TraceForm(null))
                {
                    var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                    window.GetType().GetMethod("TraceForm_Load", flags).Invoke(window, new object[] { null, EventArgs.Empty });
                    var books = (System.Windows.Forms.ComboBox)window.GetType().GetField("cmbNames", flags).GetValue(window);
                    Assert.Equal(new[] { "Bravo", "Alpha" }, books.Items.Cast<object>().Select(books.GetItemText).ToArray());
                }
            }
        }

        // The interactive inventory, as the ribbon opens it, lists the firearms in stock, and its Refresh reads them again.
        [Fact]
        public void TheInteractiveInventoryListsTheStockOnOpenAndRefreshes()
        {
            using (var sql = new SqlServerStandIn())
            {
                sql.Scalar("INSERT INTO firearms (sku, serial, model, Manufacturer, dispositiondate) VALUES ('S1', 'AA1', 'M1', 'Acme', NULL), ('S2', 'BB2', 'M2', 'Bolt', NULL), ('S3', 'CC3', 'M3', 'Colt', '2024-02-01')");
                using (var window = new TelvoLio.Reports.InteractiveInventory())
                {
                    window.Show();
                    var grid = (DevComponents.DotNetBar.SuperGrid.SuperGridControl)typeof(TelvoLio.Reports.InteractiveInventory).GetField("resultGrid", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window);
                    Func<object[]> serials = () => Enumerable.Range(0, grid.PrimaryGrid.Rows.Count).Select(r => grid.PrimaryGrid.GetCell(r, 2).Value).ToArray();
                    Assert.Equal(new object[] { "AA1", "BB2" }, serials());

                    sql.Scalar("INSERT INTO firearms (sku, serial, model, Manufacturer) VALUES ('S4', 'DD4', 'M4', 'Dan')");
                    typeof(TelvoLio.Reports.InteractiveInventory).GetMethod("btnUpdateColors_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, new object[] { null, EventArgs.Empty });
                    Assert.Equal(new object[] { "AA1", "BB2", "DD4" }, serials());

                    // Once nothing is in stock no row is active, and the window closes.
                    sql.Scalar("UPDATE firearms SET dispositiondate = '2024-03-01'");
                    typeof(TelvoLio.Reports.InteractiveInventory).GetMethod("btnUpdateColors_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, new object[] { null, EventArgs.Empty });
                    Assert.Empty(serials());
                    window.Close();
                    Assert.True(window.IsDisposed);
                }
            }
        }

        // The inventory report, as the ribbon opens it, shows each firearm in stock once, and again once after Refresh.
        [Fact]
        public void TheInventoryReportShowsEachFirearmInStockOnceAlsoAfterRefresh()
        {
            using (var sql = new SqlServerStandIn())
            {
                using (var con = new SqlConnection(sql.ConnectionString))
                {
                    con.Open();
                    foreach (string serial in new[] { "R1", "R2", "R3", "R4" })
                        AddFirearm(con, serial, null, "2024-01-02", null, 0);
                    AddFirearm(con, "GONE", null, "2024-01-02", "2024-02-01", 0);
                }
                using (var window = new TelvoLio.Reports.ReportInventory())
                {
                    window.Show();
                    Application.DoEvents();
                    var viewer = (Microsoft.Reporting.WinForms.ReportViewer)typeof(TelvoLio.Reports.ReportInventory).GetField("reportViewer1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window);
                    Func<string[]> shown = () => viewer.Controls.OfType<TabControl>().Single().TabPages.Cast<TabPage>().Single(p => p.Text == "DataSet1").Controls.OfType<DataGridView>().Single()
                        .Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["serialnumber"].Value).OrderBy(s => s).ToArray();
                    Assert.Equal(new[] { "R1", "R2", "R3", "R4" }, shown());

                    viewer.RefreshReport();
                    Assert.Equal(new[] { "R1", "R2", "R3", "R4" }, shown());
                }
            }
        }
    }
}

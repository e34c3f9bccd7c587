using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using TelvoLio.Tools;
using Xunit;

namespace TelvoLio.Tests
{
    // Jobs of the shared tool windows through the program's own classes, against the SQL Server stand-in.
    public class ToolsTests
    {
        static object Run(object target, string method)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { null, EventArgs.Empty });
        }

        static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        // The Gunsmith Returns window lists the return log (RETURNLOG) and writes an edited reason back on Save.
        [Fact]
        public void GunsmithReturnsListsTheLogAndSavesAnEditedReason()
        {
            using (var sql = new SqlServerStandIn())
            {
                using (var con = new SqlConnection(sql.ConnectionString))
                {
                    con.Open();
                    new SqlCommand("INSERT INTO RETURNLOG (RV_SERNUM, RV_DATE, RV_ITEM, RV_SERIAL, REASON_FF, DATESENT, SENT) VALUES " +
                        "(101, '2026-01-05', 'Barrel', 'AB123', 'Worn', '2026-01-06', 'Y'), (102, '2026-01-07', 'Slide', 'CD456', '', '', 'N')", con).ExecuteNonQuery();
                }

                // The window is made as its opener makes it: its designer reads the window's own resource set.
                using (var window = new GunsmithReturnRecords())
                {
                    var grid = (DataGridViewX)typeof(GunsmithReturnRecords).GetField("dataGridViewX1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window);

                    Run(window, "GunsmithReturnRecords_Load");
                    var log = (DataTable)grid.DataSource;
                    Assert.Equal(new[] { "AB123", "CD456" }, new[] { log.Rows[0]["RV_SERIAL"], log.Rows[1]["RV_SERIAL"] });

                    log.Rows[1]["REASON_FF"] = "Cracked";
                    Run(window, "buttonX1_Click");
                    Assert.Equal("Cracked", sql.Scalar("SELECT REASON_FF FROM RETURNLOG WHERE RV_SERNUM = 102"));
                }
            }
        }

        // The dashboard (QuickView) as it opens on today's reviews: its two counts (TotalLicenseeReviewed,
        // LastLoginFailed) and its six grids, one level and grade or one Schoolwide/HighRisk pair each, filtered under the
        // window's "ALL District" scope; the open then stops at LoadRecords' hidden table.
        [Fact]
        public void TheDashboardShowsItsCountsAndFillsItsGridsOnOpen()
        {
            using (var sql = new SqlServerStandIn())
            {
                // Reviews dated by date-only literals, as SQL Server converts them into the datetime column.
                string today = DateTime.Today.ToString("yyyy-MM-dd"), before = DateTime.Today.AddDays(-10).ToString("yyyy-MM-dd");
                sql.Scalar("INSERT INTO QuickView (Facility, Level, Grade, Schoolwide, HighRisk, ReviewDate, LastLoginFailed) VALUES " +
                    "('North', 6, 3, 'N', 'N', '" + today + "', 'Y'), ('South', 6, 0, 'N', 'N', '" + today + "', 'N'), ('East', 0, 0, 'N', 'Y', '" + today + "', 'Y'), " +
                    "('West', 0, 0, 'Y', 'N', '" + today + "', NULL), ('Old', 6, 3, 'N', 'N', '" + before + "', 'N')");
                using (var window = new TelvoLio.Dashboad.QuickView.QuickView())
                {
                    var stop = Assert.Throws<TargetInvocationException>(() => Run(window, "RefreshLabels"));
                    Assert.IsType<NotSupportedException>(stop.InnerException);
                    Assert.Equal("5", ((DevComponents.DotNetBar.LabelX)Field(window, "errorLabel")).Text);
                    Assert.Equal("2", ((DevComponents.DotNetBar.LabelX)Field(window, "footerLabel")).Text);
                    Func<string, string> facilities = grid => string.Join(",", ((DataTable)((DataGridViewX)Field(window, grid)).DataSource).Rows.Cast<DataRow>().Select(r => r["Facility"]));
                    Assert.Equal("North", facilities("pendingGrid"));
                    Assert.Equal("South", facilities("reviewGrid"));
                    Assert.Equal("East", facilities("closedGrid"));
                    Assert.Equal("West", facilities("overdueGrid"));
                    Assert.Equal("", facilities("approvedGrid") + facilities("quaternaryGrid"));
                }
            }
        }

        // The Vendors window, opened as the ribbon opens it (the user, and off for the flag the ribbon reads from a hidden
        // table), lists the vendor table; Edit on a picked row loads that vendor into the boxes and marks an on-hold
        // vendor's number (a vendor with no category: a category's text runs a check that reads a hidden table).
        [Fact]
        public void VendorsListsTheVendorsAndLoadsThePickedOneIntoTheBoxes()
        {
            using (var sql = new SqlServerStandIn())
            {
                sql.Scalar("INSERT INTO Manufacturers (VendorName, VendorEmail, VendorAddr1, VendorCity, Category, VendorDiaNum, VendorZIP, DiaExpDate, ModDate, OnHold, Active) VALUES " +
                    "('ACME ARMS', 'sales@acme.test', '1 MAIN ST', 'Dover', 'Firearms', '1-23-456-78-9A-12345', '19901', '2027-01-31', '2026-01-05', 0, 1), " +
                    "('BOLT SUPPLY', 'bolt@bolt.test', '9 ELM RD', 'Salem', NULL, '5-43-210-98-7B-54321', '97301', '2027-06-30', '2026-02-10', 1, 1)");

                using (var window = new TelvoLio.Vendors.VendorEditForm("admin", false))
                {
                    window.Show();
                    var grid = (DataGridViewX)Field(window, "vendorGrid");
                    Assert.Equal(new object[] { "ACME ARMS", "BOLT SUPPLY" }, new[] { grid.Rows[0].Cells[1].Value, grid.Rows[1].Cells[1].Value });

                    grid.ClearSelection();
                    grid.Rows[1].Selected = true;
                    Run(window, "OnFormLoad");
                    Assert.Equal(new[] { "BOLT SUPPLY", "bolt@bolt.test", "9 ELM RD", "Salem", "5-43-210-98-7B-54321", "97301" },
                        new[] { "contactBox", "contactTextBox", "addressTextBox", "cityBox", "fflNumberBox", "addressBox" }.Select(b => ((TextBoxX)Field(window, b)).Text));
                    Assert.Equal(new DateTime(2027, 6, 30), ((DevComponents.Editors.DateTimeAdv.DateTimeInput)Field(window, "expirationDateInput")).Value);
                    Assert.Equal(System.Drawing.Color.MistyRose, ((TextBoxX)Field(window, "fflNumberBox")).BackColor);
                }
            }
        }

        // Delete in the firearm picture control, answered Yes, removes the shown picture's row (proc_images_delete).
        [Fact]
        public void DeletingAFirearmPictureRemovesItsRow()
        {
            using (var sql = new SqlServerStandIn())
            using (var db = new DBConnect())
            {
                byte[] gif = Convert.FromBase64String("R0lGODlhAQABAIAAAAAAAP///yH5BAEAAAAALAAAAAABAAEAAAIBRAA7");
                db.InsertImage(5, 0, gif);
                db.InsertImage(5, 0, gif);
                using (var images = new TelvoLio.GraphicsDB.ImageClass())
                using (var control = new TelvoLio.GraphicsDB.ImageUC { ImageIndex = images.GetImageListFromDB(5) })
                {
                    control.SetInitialImage();
                    var answer = new System.Windows.Forms.Timer { Interval = 200 };
                    answer.Tick += (s, e) =>
                    {
                        var box = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().FirstOrDefault(f => f.Modal);
                        if (box != null) { answer.Stop(); box.DialogResult = System.Windows.Forms.DialogResult.Yes; }
                    };
                    answer.Start();
                    Run(control, "buttonXDelete_Click");
                    answer.Dispose();
                    Assert.Equal(1, Convert.ToInt32(sql.Scalar("SELECT COUNT(*) FROM ffl_firearm_images")));
                    Assert.Equal(2, Convert.ToInt32(sql.Scalar("SELECT id FROM ffl_firearm_images")));
                }
            }
        }

        // The scrap manager keeps the typed filter when it is activated again (the user comes back from another window),
        // and a name with a quote is matched as typed. The list's load purges its rows through a hidden table, so the
        // licence holders are added to the table that the grid shows.
        [Fact]
        public void ScrapManagerKeepsItsFilterWhenActivatedAgainAndMatchesAQuote()
        {
            using (var sql = new SqlServerStandIn())
            using (var window = new TelvoLio.Scrap.ScrapManager(1))
            {
                var grid = (DataGridViewX)Field(window, "dgListCustomers");
                Func<string> shown = () =>
                {
                    var view = (DataView)grid.DataSource;
                    if (view.Table.Rows.Count == 0)
                    {
                        foreach (string name in new[] { "O'Brien Arms", "Orchard Guns" })
                        {
                            DataRow row = view.Table.NewRow();
                            row["TradeName"] = name;
                            view.Table.Rows.Add(row);
                        }
                    }
                    return string.Join(",", view.Cast<DataRowView>().Select(r => r["TradeName"]));
                };
                Run(window, "Manager_Activated");
                window.textBoxFilter.Text = "Orch";
                Assert.Equal("Orchard Guns", shown());
                Run(window, "Manager_Activated");
                Assert.Equal("Orchard Guns", shown());
                window.textBoxFilter.Text = "O'B";
                Assert.Equal("O'Brien Arms", shown());
            }
        }

        // The newer inquiry window, which the ribbon opens under the AcquireIndividual setting and the 4473 window by
        // kind, is the inquiry window OldInquiry: it opens as OldInquiry does and stops where it stops, at the hidden
        // table its connection name is read from.
        [Fact]
        public void InquiryOpensAsTheOldInquiryWindow()
        {
            string stop = Assert.Throws<NotSupportedException>(() => new TelvoLio.Inquire.OldInquiry(false, "", false)).Message;
            Assert.Equal(stop, Assert.Throws<NotSupportedException>(() => new TelvoLio.Inquire.Inquiry(false, "", false)).Message);
            Assert.Equal(stop, Assert.Throws<NotSupportedException>(() => new TelvoLio.Inquire.Inquiry(TelvoLio.Inquire.Dictionary.InquiryType.INQUIRY,
                TelvoLio.Inquire.Dictionary.InquiryFormType.NONE, TelvoLio.Inquire.Dictionary.InquiryLogType.NONE)).Message);
        }

        // Manage Firearms' serial search selects the 4473 the typed serial is attached to and lists that form's firearms.
        [Fact]
        public void ManageFirearmsSerialSearchSelectsTheFormOfTheSerial()
        {
            using (var sql = new SqlServerStandIn())
            {
                sql.Scalar("INSERT INTO F4473 (LastName) VALUES ('Marsh'), ('Kerr'); INSERT INTO TempFirearm (current4473id, SerialNumber) VALUES (1, 'SN100A'), (1, 'SN100B'), (2, 'SN200C')");
                using (var window = new ManageFirearms())
                {
                    Func<string, object> field = name => typeof(ManageFirearms).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window);
                    window.Show();
                    System.Windows.Forms.Application.DoEvents();
                    ((TextBoxX)field("txtCatId")).Text = "SN100B";

                    var forms = ((SuperGridControl)field("superGridControl3")).PrimaryGrid.Rows.Cast<GridRow>();
                    Assert.Equal(1, Convert.ToInt32(Assert.Single(forms, r => r.IsSelected).Cells[0].Value));
                    var firearms = ((SuperGridControl)field("superGridControl1")).PrimaryGrid.Rows.Cast<GridRow>();
                    Assert.Equal(new[] { "SN100A", "SN100B" }, firearms.Select(r => Convert.ToString(r.Cells[2].Value)));
                }
            }
        }
    }
}

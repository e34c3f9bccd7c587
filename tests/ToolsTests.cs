using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Tools;
using Xunit;

namespace TelvoLio.Tests
{
    // Jobs of the shared tool windows of 012 through the program's own classes, against the SQL Server stand-in.
    public class ToolsTests
    {
        static object Run(object target, string method)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { null, EventArgs.Empty });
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

        static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        // The dashboard (QuickView) as it opens on today's reviews: its two counts (TotalLicenseeReviewed,
        // LastLoginFailed) and its six grids, one level and grade or one Schoolwide/HighRisk pair each, filtered under the
        // window's "ALL District" scope; the open then stops at LoadRecords' hidden table.
        [Fact]
        public void TheDashboardShowsItsCountsAndFillsItsGridsOnOpen()
        {
            using (var sql = new SqlServerStandIn())
            {
                using (var con = new SqlConnection(sql.ConnectionString))
                {
                    con.Open();
                    var insert = new SqlCommand("INSERT INTO QuickView (Facility, Level, Grade, Schoolwide, HighRisk, ReviewDate, LastLoginFailed) VALUES " +
                        "('North', 6, 3, 'N', 'N', @today, 'Y'), ('South', 6, 0, 'N', 'N', @today, 'N'), ('East', 0, 0, 'N', 'Y', @today, 'Y'), " +
                        "('West', 0, 0, 'Y', 'N', @today, NULL), ('Old', 6, 3, 'N', 'N', @before, 'N')", con);
                    insert.Parameters.AddWithValue("@today", DateTime.Today.AddHours(9));
                    insert.Parameters.AddWithValue("@before", DateTime.Today.AddDays(-10));
                    insert.ExecuteNonQuery();
                }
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
    }
}

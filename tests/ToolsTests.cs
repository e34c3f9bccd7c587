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

using System.Data;
using System.Reflection;
using System.Data.SqlClient;
using TelvoLio.ManControls;
using Xunit;

namespace TelvoLio.Tests
{
    // The manufacturing part (010) against the SQL Server stand-in with the shipped schema.
    public class ManufacturingTests
    {
        static void AddFirearm(SqlConnection con, string sku, string manufacturer, string model)
        {
            var insert = new SqlCommand("INSERT INTO ManufacturedFirearms (Sku, Manufacturer, Model, FirearmType, Caliber_Gauge, Description, Disposed) VALUES (@s, @m, @mo, 'Rifle', '.308', 'Bolt action', 0)", con);
            insert.Parameters.AddWithValue("@s", sku);
            insert.Parameters.AddWithValue("@m", manufacturer);
            insert.Parameters.AddWithValue("@mo", model);
            insert.ExecuteNonQuery();
        }

        [Fact]
        public void SkuDropDownListsTheChosenManufacturersFirearmsAfterABlankChoice()
        {
            using (var sql = new SqlServerStandIn())
            {
                using (var con = new SqlConnection(sql.ConnectionString))
                {
                    con.Open();
                    con.ChangeDatabase("ManufacturingDb");
                    AddFirearm(con, "AC-200", "Acme", "Ranger");
                    AddFirearm(con, "BX-100", "Boxwood", "Scout");
                    AddFirearm(con, "AC-100", "Acme", "Ranger");
                }
                using (var combo = new ComboBoxMan { ComboType = ComboTypeManEnum.Sku, ManString = "Acme" })
                {
                    combo.SetComboData();
                    DataTable skus = combo.ComboDataDT;
                    Assert.Equal(3, skus.Rows.Count);
                    Assert.True(skus.Rows[0].IsNull("Sku"));
                    Assert.Equal("AC-100", skus.Rows[1]["Sku"]);
                    Assert.Equal("AC-200", skus.Rows[2]["Sku"]);
                    Assert.Equal("Sku", combo.ValueMember);
                }
            }
        }
        [Fact]
        public void InquiryResetFiltersButtonClearsEveryColumnFilterAndChoosesAll()
        {
            using (var window = new TelvoLio.ManInquire.ManInquiry(false, ""))
            {
                const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
                var grid = (DevComponents.DotNetBar.SuperGrid.SuperGridControl)window.GetType().GetField("gridManInq", Private).GetValue(window);
                var table = new DataTable();
                table.Columns.Add("Status");
                table.Columns.Add("Customer");
                table.Rows.Add("Open", "Acme");
                grid.PrimaryGrid.DataSource = table;
                foreach (DevComponents.DotNetBar.SuperGrid.GridColumn column in grid.PrimaryGrid.Columns)
                {
                    column.FilterExpr = "[Status] = 'Open'";
                }
                var all = (System.Windows.Forms.RadioButton)window.GetType().GetField("Rdb1", Private).GetValue(window);
                // The window is not shown, so PerformClick would do nothing: the button's Click is raised as a press does.
                typeof(System.Windows.Forms.Control).GetMethod("OnClick", Private).Invoke(window.GetType().GetField("btnClose", Private).GetValue(window), new object[] { System.EventArgs.Empty });
                Assert.NotEmpty(grid.PrimaryGrid.Columns);
                foreach (DevComponents.DotNetBar.SuperGrid.GridColumn column in grid.PrimaryGrid.Columns)
                {
                    Assert.Null(column.FilterExpr);
                }
                Assert.True(all.Checked);
            }
        }
    }
}

using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TelvoLio.ManControls;
using Xunit;

namespace TelvoLio.Tests
{
    // The manufacturing part against the SQL Server stand-in with the shipped schema.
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
                // The Model box that follows a chosen Sku lists that Sku's model only.
                using (var models = new ComboBoxMan { ComboType = ComboTypeManEnum.Model, SkuString = "BX-100" })
                {
                    models.SetComboData();
                    Assert.Equal("Scout", Assert.Single(models.ComboDataDT.Rows.Cast<DataRow>(), r => !r.IsNull("Model"))["Model"]);
                }
            }
        }

        // The sales report's salesman button: the first press groups the sales by salesman, the next sorts them.
        [Fact]
        public void ReferenceReportsSalesmanButtonGroupsBySalesmanThenSorts()
        {
            const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
            using (var report = new TelvoLio.VendorReport.ReferenceReport("", false, ""))
            {
                var grid = (DevComponents.DotNetBar.SuperGrid.SuperGridControl)typeof(TelvoLio.VendorReport.ReferenceReport).GetField("superGridControl1", Private).GetValue(report);
                var button = (Control)typeof(TelvoLio.VendorReport.ReferenceReport).GetField("btnExpandGroups", Private).GetValue(report);
                var sales = new DataTable();
                sales.Columns.Add("Salesman");
                sales.Rows.Add("Zed");
                sales.Rows.Add("Amy");
                grid.PrimaryGrid.DataSource = sales;
                MethodInfo click = typeof(Control).GetMethod("OnClick", Private);

                click.Invoke(button, new object[] { EventArgs.Empty });
                Assert.Equal("Salesman", grid.PrimaryGrid.GroupColumns.Single().Name);
                Assert.Equal("By Date", button.Text);

                click.Invoke(button, new object[] { EventArgs.Empty });
                Assert.Equal("By Salesman", button.Text);
            }
        }

        // The inquiry's reset-filters button (btnClose) clears every column filter and chooses the all radio.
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
                var all = (RadioButton)window.GetType().GetField("Rdb1", Private).GetValue(window);
                // The window is not shown, so PerformClick would do nothing: the button's Click is raised as a press does.
                typeof(Control).GetMethod("OnClick", Private).Invoke(window.GetType().GetField("btnClose", Private).GetValue(window), new object[] { EventArgs.Empty });
                Assert.NotEmpty(grid.PrimaryGrid.Columns);
                foreach (DevComponents.DotNetBar.SuperGrid.GridColumn column in grid.PrimaryGrid.Columns)
                {
                    Assert.Null(column.FilterExpr);
                }
                Assert.True(all.Checked);
            }
        }

        // The SKU description window (ribbon command) lists what SQL.ManSKUDescription gives in the manufacturing catalog,
        // with the columns its copy buttons fill.
        [Fact]
        public void SkuDescriptionWindowListsItsRows()
        {
            using (var sql = new SqlServerStandIn())
            {
                sql.Scalar("USE manufacturing; INSERT INTO ManSKUDescEdit (SKU, Description, SKU2, MDSKU, NDC, NDCNo) VALUES " +
                    "('AC-100', 'Ranger', 'K-1', 'M-1', 'N-1', '0001'), ('BX-200', 'Scout', 'K-2', 'M-2', 'N-2', '0002')");
                using (var window = new TelvoLio.FireamEdit.ManSKUDescEdit())
                {
                    const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
                    window.GetType().GetMethod("ManSKUDescEdit_Load", Private).Invoke(window, new object[] { null, EventArgs.Empty });
                    var grid = ((DevComponents.DotNetBar.SuperGrid.SuperGridControl)window.GetType().GetField("grdSKUDesc", Private).GetValue(window)).PrimaryGrid;
                    Func<string, string> column = name => string.Join(",", grid.Rows.Cast<DevComponents.DotNetBar.SuperGrid.GridRow>().Select(r => r.Cells[grid.Columns[name].ColumnIndex].Value));
                    Assert.Equal("AC-100,BX-200", column("SKU"));
                    Assert.Equal("K-1,K-2|M-1,M-2|N-1,N-2|0001,0002", string.Join("|", new[] { "SKU2", "MDSKU", "NDC", "NDCNo" }.Select(column)));
                }
            }
        }
    }
}

using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TelvoLio.FireamEdit;
using TelvoLio.Shipping;
using Xunit;

namespace TelvoLio.Tests
{
    // The main window's edit windows (FireamEdit, Shipping) as the ribbon opens them, shown under Xvfb against the
    // SQL Server stand-in: find, edit in the grid, save, read back.
    public class EditWindowsTests
    {
        static T Field<T>(Form window, string name)
        {
            return (T)window.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window);
        }

        static DataTable Find(Form window, string text)
        {
            Field<TextBox>(window, "textFind").Text = text;
            Click(window, "buttonFind");
            return (DataTable)window.Controls.OfType<DataGridView>().Single().DataSource;
        }

        static void Click(Form window, string button)
        {
            Field<Button>(window, button).PerformClick();
        }

        // Inventory ID lists the 4473 serials that start with the typed text, or the row with the typed Id, and saves an
        // edited InventoryID.
        [Fact]
        public void InventoryIdEditFindsBySerialOrIdAndSavesTheInventoryId()
        {
            using (var sql = new SqlServerStandIn())
            using (var window = new InventoryIDEdit())
            {
                sql.Scalar("INSERT INTO Inventory4473 (Form4473_ID, InventoryID, SerialNumber) VALUES (1, 0, 'SN100A'), (1, 0, 'SN100B'), (2, 0, 'SN200C')");
                window.Show();

                DataTable rows = Find(window, "SN100");
                Assert.Equal(new object[] { "SN100A", "SN100B" }, rows.Rows.Cast<DataRow>().Select(r => r["SerialNumber"]));
                Assert.Equal("SN200C", Find(window, "3").Rows.Cast<DataRow>().Single()["SerialNumber"]);

                rows = Find(window, "SN100B");
                rows.Rows[0]["InventoryID"] = 42;
                Click(window, "buttonSave");
                Assert.Equal(42, Convert.ToInt32(sql.Scalar("SELECT InventoryID FROM Inventory4473 WHERE SerialNumber = 'SN100B'")));
                Assert.Equal(0, Convert.ToInt32(sql.Scalar("SELECT InventoryID FROM Inventory4473 WHERE SerialNumber = 'SN100A'")));
            }
        }

        // CFLC lists the firearms by serial and saves a CFLC number typed into the grid, the row's edit still open.
        [Fact]
        public void CflcEditListsFirearmsAndSavesTheirCflc()
        {
            using (var sql = new SqlServerStandIn())
            using (var window = new CFLCEdit())
            {
                sql.Scalar("INSERT INTO firearms (serialnumber, manufacturer, model) VALUES ('SN100A', 'Colt', 'M4'), ('SN200C', 'Ruger', '10/22')");
                window.Show();

                DataTable rows = Find(window, "SN2");
                Assert.Equal("Ruger", rows.Rows.Cast<DataRow>().Single()["manufacturer"]);
                window.Controls.OfType<DataGridView>().Single().Rows[0].Cells["cflc"].Value = "CF-7731";
                Click(window, "buttonSave");
                Assert.Equal("CF-7731", sql.Scalar("SELECT cflc FROM firearms WHERE serialnumber = 'SN200C'"));
                Assert.Equal(DBNull.Value, sql.Scalar("SELECT cflc FROM firearms WHERE serialnumber = 'SN100A'"));
            }
        }

        // Shipping lists the firearms by serial and saves the dealer (typed into the grid, the row's edit still open) and
        // the shipped date through DBConnect.UpdateShipping.
        [Fact]
        public void ShippingManagerSavesTheDealerAndShippedDate()
        {
            using (var sql = new SqlServerStandIn())
            using (var window = new ShippingManager())
            {
                sql.Scalar("INSERT INTO Firearm (SerialNumber, DealerName) VALUES ('SN100A', 'Old Dealer'), ('SN200C', 'Other')");
                window.Show();

                DataTable rows = Find(window, "SN100");
                Assert.Equal("Old Dealer", rows.Rows.Cast<DataRow>().Single()["DealerName"]);
                rows.Rows[0]["DealerLicense"] = "9-99-999-01-2B-12345";
                rows.Rows[0]["DT_ExpressShipped"] = new DateTime(2026, 3, 2);
                window.Controls.OfType<DataGridView>().Single().Rows[0].Cells["DealerName"].Value = "Range Sports";
                Click(window, "buttonSave");

                // The list is read again after the save.
                DataRow saved = ((DataTable)window.Controls.OfType<DataGridView>().Single().DataSource).Rows[0];
                Assert.Equal(new object[] { "Range Sports", "9-99-999-01-2B-12345", new DateTime(2026, 3, 2), DBNull.Value },
                    new[] { saved["DealerName"], saved["DealerLicense"], saved["DT_ExpressShipped"], saved["DT_ExpressReceived"] });
                Assert.Equal("Other", sql.Scalar("SELECT DealerName FROM Firearm WHERE SerialNumber = 'SN200C'"));
            }
        }
    }
}

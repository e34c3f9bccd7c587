using System;
using System.ComponentModel;
using System.Data;
using System.Data.CData.QuickBooks;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using TelvoLio.QBDispose;
using TelvoLio.QBMappings;
using TelvoLio.QBOptions;
using Xunit;

namespace TelvoLio.Tests
{
    // The QuickBooks windows reach QuickBooks through the provider; here against the host stand-in.
    public class QuickBooksWindowsTests
    {
        // The options window's connection test (QBTestingDialog's worker). The dialog's designer reads its .resx
        // images, which are not shipped, so the dialog is taken without its designer and its worker step is run.
        static bool RunConnectionTest(int port, string password)
        {
            var dialog = (QBTestingDialog)FormatterServices.GetUninitializedObject(typeof(QBTestingDialog));
            GC.SuppressFinalize(dialog);
            typeof(QBTestingDialog).GetField("_qbConnect", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dialog,
                "URL=\"http://127.0.0.1:" + port + "\";User=\"qbuser\";Password=\"" + password + "\";CompanyFile=\"C:\\Company\\Sample.QBW\";ApplicationName=\"TelvoLio\"");
            var worker = new BackgroundWorker { WorkerReportsProgress = true };
            MethodInfo doWork = typeof(QBTestingDialog).GetMethod("BackgroundWorker_DoWork", BindingFlags.Instance | BindingFlags.NonPublic);
            try
            {
                doWork.Invoke(dialog, new object[] { worker, new DoWorkEventArgs(null) });
            }
            catch (TargetInvocationException)
            {
                // After a good connection the worker goes on to the sync steps, which read hidden tables.
            }
            return dialog.qbTestSuccess;
        }

        [Fact]
        public void OptionsConnectionTestSucceedsOnTheHostAndFailsOnARefusedLogin()
        {
            Process host = QuickBooksProviderTests.StartHost(out int port, out string data);
            try
            {
                Assert.True(RunConnectionTest(port, "qbpassword"));
                Assert.False(RunConnectionTest(port, "wrong"));
            }
            finally
            {
                host.Kill();
                host.WaitForExit();
                File.Delete(data);
            }
        }

        // The FFL invoice's amount box (QBFFLInvoice.ReadAmount) keeps a dot as the decimal point on a machine whose culture
        // writes decimals with a comma: the box itself strips every character but digits, minus and dot.
        [Fact]
        public void FflInvoiceAmountKeepsItsDecimalPointUnderACommaCulture()
        {
            var window = (QBFFLInvoice)FormatterServices.GetUninitializedObject(typeof(QBFFLInvoice));
            GC.SuppressFinalize(window);
            typeof(QBFFLInvoice).GetField("textBoxAmount", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(window, new DevComponents.DotNetBar.Controls.TextBoxX());
            MethodInfo read = typeof(QBFFLInvoice).GetMethod("ReadAmount", BindingFlags.Instance | BindingFlags.NonPublic);
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                Assert.Equal(12.5, (double)read.Invoke(window, new object[] { "12.50" }));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        // The mapping window's item tab (the ribbon's QuickBooks Mappings): every SKU with the QuickBooks item it is
        // linked to, as DBConnect.InsertQBItemxRef stores the link when an item is mapped.
        [Fact]
        public void MappingWindowListsEachSkuWithItsQuickBooksItem()
        {
            using (var sql = new SqlServerStandIn())
            using (var db = new DBConnect())
            {
                using (var con = new SqlConnection(sql.ConnectionString))
                {
                    con.Open();
                    var insert = new SqlCommand("INSERT INTO SkuItems (sku, manufacturer, model, caliberGauge, modelDesc) VALUES (@s, @m, @o, @c, @d)", con);
                    foreach (var sku in new[] { new[] { "G17", "Glock", "17", "9mm", "Pistol" }, new[] { "M1911", "Colt", "1911", ".45 ACP", "Pistol" } })
                    {
                        insert.Parameters.Clear();
                        insert.Parameters.AddWithValue("@s", sku[0]);
                        insert.Parameters.AddWithValue("@m", sku[1]);
                        insert.Parameters.AddWithValue("@o", sku[2]);
                        insert.Parameters.AddWithValue("@c", sku[3]);
                        insert.Parameters.AddWithValue("@d", sku[4]);
                        insert.ExecuteNonQuery();
                    }
                }
                db.InsertQBItemxRef("G17", "42", "Glock 17 Pistol");

                var window = (ManageQBMappings)FormatterServices.GetUninitializedObject(typeof(ManageQBMappings));
                GC.SuppressFinalize(window);
                string query = (string)typeof(ManageQBMappings).GetMethod("GetItemMappingQry", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, null);
                DataTable items = db.Select(query, 0, 0, "", "", "", false);

                Assert.Equal(2, items.Rows.Count);
                DataRow mapped = items.Select("Sku = 'G17'")[0];
                Assert.Equal("Glock 17 Pistol", Convert.ToString(mapped["QBItem"]));
                Assert.Equal("42", Convert.ToString(mapped["QBItemId"]));
                Assert.Equal("9mm", Convert.ToString(mapped["CaliberGauge"]));
                Assert.True(items.Select("Sku = 'M1911'")[0].IsNull("QBItem"));
            }
        }

        // The mapping window's item panel (QBitemsUC): every read-only field of the stocked item has a visible row, and
        // clearing the panel for the next item (CleanUserControl) leaves the mapping of the item it showed as it was.
        [Fact]
        public void ItemPanelShowsEveryFieldAndClearsWithoutChangingTheMapping()
        {
            DataTable savedSettings = Globals.SettingsTable;
            using (var sql = new SqlServerStandIn())
            using (var db = new DBConnect())
            using (var form = new System.Windows.Forms.Form { ClientSize = new System.Drawing.Size(400, 180) })
            {
                try
                {
                    db.InsertQBItemxRef("G17", "42", "Glock 17 Pistol");
                    int xref = Convert.ToInt32(sql.Scalar("SELECT id FROM QBItemsxRef WHERE sku = 'G17'"));
                    var settings = new DataTable();
                    settings.Columns.Add("RefreshMappingGrid", typeof(int));
                    settings.Columns.Add("uid", typeof(int));
                    settings.Rows.Add(0, 1);
                    Globals.SettingsTable = settings;
                    var panel = new QBitemsUC { Dock = System.Windows.Forms.DockStyle.Fill };
                    form.Controls.Add(panel);
                    form.Show();
                    panel.Controls[0].PerformLayout();
                    var fields = new System.Windows.Forms.Control[] { panel.textBoxType, panel.textBoxCaliberGauge, panel.textBoxModel, panel.textBoxManufacturer, panel.textBoxSku };
                    for (int i = 1; i < fields.Length; i++)
                        Assert.True(fields[i - 1].Bottom <= fields[i].Top && fields[i].Height > 10, fields[i - 1].Name + " " + fields[i - 1].Bounds + ", " + fields[i].Name + " " + fields[i].Bounds);

                    var items = new DataTable();
                    items.Columns.Add("ListID");
                    items.Columns.Add("Description");
                    items.Rows.Add("42", "Glock 17 Pistol");
                    panel.qbComboBoxItem.DataSource = items;
                    panel.qbComboBoxItem.DisplayMember = "Description";
                    panel.textBoxSku.Text = "G17";
                    panel.qbItem_Id = "42";
                    panel.xrefid = xref;
                    panel.qbComboBoxItem.SelectedIndex = 0;
                    panel.CleanUserControl();

                    Assert.Equal(-1, panel.qbComboBoxItem.SelectedIndex);
                    Assert.Equal("Glock 17 Pistol", sql.Scalar("SELECT qbitem FROM QBItemsxRef WHERE id = " + xref));
                }
                finally
                {
                    Globals.SettingsTable = savedSettings;
                }
            }
        }

        // Adding a customer as the customer windows (AddQBCustomer, AddQBInvCustomer) send it, and the invoice's lookup of it.
        // No path of the program reaches QuickBooks without a hidden table: the windows' designers, QuickBooksGateway's
        // constructor (its connection string is a setting named in one) and SaveRow's statement texts read them. So the
        // connection string is the program's own from the QuickBooks settings (Global._QuickBooksConnectString: company
        // file, password, user) with the URL of the stand-in, and the statement is SaveRow's: the row's non-empty columns
        // into the row's table, one parameter each, the new ID from ExecuteScalar. The window then keeps the link
        // (InsertQBCustomerxRef), which the invoice windows look up (GetQBCustomerID) before reading the customer back.
        [Fact]
        public void CustomerSentAsTheCustomerWindowSendsItIsFoundThroughItsLinkAndReadBack()
        {
            Process host = QuickBooksProviderTests.StartHost(out int port, out string data);
            try
            {
                using (var sql = new SqlServerStandIn())
                using (var db = new DBConnect())
                {
                    using (var con = new SqlConnection(sql.ConnectionString))
                    {
                        con.Open();
                        new SqlCommand("INSERT INTO [ellatra-business-store-management-product-v1-016.QBSettings_TBL] (QuickBooksCompaniesQBW, QBPassword, QBUsername) " +
                            "VALUES ('C:\\Company\\Sample.QBW', 'qbpassword', 'qbuser')", con).ExecuteNonQuery();
                    }
                    string connectionString = Global._QuickBooksConnectString + ";URL=\"http://127.0.0.1:" + port + "\"";

                    var customers = new DataTable("Customers");
                    foreach (string column in new[] { "Name", "Phone", "Email" })
                        customers.Columns.Add(column);
                    DataRow customer = customers.NewRow();
                    customer["Name"] = "Smith, John";
                    customer["Phone"] = "555-0123";
                    customer["Email"] = "";

                    string id;
                    using (var conn = new QuickBooksConnection(connectionString))
                    {
                        conn.Open();
                        var insert = new QuickBooksCommand { Connection = conn };
                        var names = new System.Collections.Generic.List<string>();
                        foreach (DataColumn column in customers.Columns)
                        {
                            if (string.IsNullOrEmpty(Convert.ToString(customer[column])))
                                continue;
                            names.Add(column.ColumnName);
                            insert.Parameters.AddWithValue("@" + column.ColumnName, customer[column]);
                        }
                        insert.CommandText = "INSERT INTO " + customers.TableName + " (" + string.Join(", ", names) + ") VALUES (@" + string.Join(", @", names) + ")";
                        id = Convert.ToString(insert.ExecuteScalar());
                    }
                    Assert.False(string.IsNullOrEmpty(id));

                    db.InsertQBCustomerxRef("Smith, John", id, "ORDER-1001");
                    string linked = db.GetQBCustomerID("ORDER-1001");
                    Assert.Equal(id, linked);

                    using (var conn = new QuickBooksConnection(connectionString))
                    {
                        conn.Open();
                        var select = new QuickBooksDataAdapter(new QuickBooksCommand("SELECT Name, Phone FROM Customers WHERE ID = @id", conn));
                        select.SelectCommand.Parameters.AddWithValue("@id", linked);
                        var back = new DataTable();
                        Assert.Equal(1, select.Fill(back));
                        Assert.Equal("Smith, John", back.Rows[0]["Name"]);
                        Assert.Equal("555-0123", back.Rows[0]["Phone"]);
                    }
                }
            }
            finally
            {
                host.Kill();
                host.WaitForExit();
                File.Delete(data);
            }
        }

        // The payment window's amount cell (QBAcceptPayments.OnAmountKeyPress, on the cell's editing box) takes the digits typed.
        [Fact]
        public void PaymentAmountCellTakesTheDigitsTyped()
        {
            var window = (QBAcceptPayments)FormatterServices.GetUninitializedObject(typeof(QBAcceptPayments));
            GC.SuppressFinalize(window);
            MethodInfo keyPress = typeof(QBAcceptPayments).GetMethod("OnAmountKeyPress", BindingFlags.Instance | BindingFlags.NonPublic);
            using (var box = new System.Windows.Forms.TextBox())
            {
                var digit = new System.Windows.Forms.KeyPressEventArgs('7');
                keyPress.Invoke(window, new object[] { box, digit });
                Assert.False(digit.Handled);
            }
        }

        // The FFL invoice's matching of an order's item to its QuickBooks item (QBFFLInvoice.SyncItem): first by the item
        // field the QuickBooks settings name, then through the link that match kept; the link is kept once per item.
        [Fact]
        public void FflInvoiceMatchesAnItemByNameThenByItsLinkAndKeepsOneLink()
        {
            // An item with no link yet is logged as an error in the program's log folder (as MONO_IOMAP maps it).
            Directory.CreateDirectory("C:/ProgramData/Full Featured Licensing/RFID4473Seller");
            using (var sql = new SqlServerStandIn())
            using (var db = new DBConnect())
            {
                using (var con = new SqlConnection(sql.ConnectionString))
                {
                    con.Open();
                    new SqlCommand("INSERT INTO [ellatra-business-store-management-product-v1-016.QBSettings_TBL] (QBItemName) VALUES ('FullName')", con).ExecuteNonQuery();
                }
                var items = new DataTable();
                items.Columns.Add("ItemID", typeof(int));
                items.Columns.Add("FullName");
                items.Columns.Add("QBName");
                items.Rows.Add(42, "G17", "Glock 17 Pistol");

                var window = (QBFFLInvoice)FormatterServices.GetUninitializedObject(typeof(QBFFLInvoice));
                GC.SuppressFinalize(window);
                foreach (var field in new[] { Tuple.Create("dbConnection", (object)db), Tuple.Create("LineItemsTable", (object)items), Tuple.Create("invoiceGrid", (object)new DevComponents.DotNetBar.Controls.DataGridViewX()) })
                    typeof(QBFFLInvoice).GetField(field.Item1, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(window, field.Item2);
                MethodInfo sync = typeof(QBFFLInvoice).GetMethod("SyncItem", BindingFlags.Instance | BindingFlags.NonPublic);

                Assert.True((bool)sync.Invoke(window, new object[] { "G17", "" }));
                Assert.Equal("42", db.GetQBItemID("G17"));
                Assert.True((bool)sync.Invoke(window, new object[] { "G17", "" }));
                DataTable links = db.Select("SELECT qbitem_id, qbitem FROM QBItemsxRef WHERE sku = 'G17'", 0, 0, "", "", "", false);
                Assert.Equal(1, links.Rows.Count);
                Assert.Equal("G17", Convert.ToString(links.Rows[0]["qbitem"]));
                Assert.False((bool)sync.Invoke(window, new object[] { "M1911", "" }));
            }
        }

        // An order's item whose name holds an apostrophe is matched by name like any other (QBFFLInvoice.SyncItem).
        [Fact]
        public void FflInvoiceMatchesAnItemWhoseNameHoldsAnApostrophe()
        {
            Directory.CreateDirectory("C:/ProgramData/Full Featured Licensing/RFID4473Seller");
            using (var sql = new SqlServerStandIn())
            using (var db = new DBConnect())
            {
                using (var con = new SqlConnection(sql.ConnectionString))
                {
                    con.Open();
                    new SqlCommand("INSERT INTO [ellatra-business-store-management-product-v1-016.QBSettings_TBL] (QBItemName) VALUES ('FullName')", con).ExecuteNonQuery();
                }
                var items = new DataTable();
                items.Columns.Add("ItemID", typeof(int));
                items.Columns.Add("FullName");
                items.Columns.Add("QBName");
                items.Rows.Add(7, "Hunter's Edition", "Marlin 336 Hunter's Edition");

                var window = (QBFFLInvoice)FormatterServices.GetUninitializedObject(typeof(QBFFLInvoice));
                GC.SuppressFinalize(window);
                foreach (var field in new[] { Tuple.Create("dbConnection", (object)db), Tuple.Create("LineItemsTable", (object)items), Tuple.Create("invoiceGrid", (object)new DevComponents.DotNetBar.Controls.DataGridViewX()) })
                    typeof(QBFFLInvoice).GetField(field.Item1, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(window, field.Item2);
                MethodInfo sync = typeof(QBFFLInvoice).GetMethod("SyncItem", BindingFlags.Instance | BindingFlags.NonPublic);

                Assert.True((bool)sync.Invoke(window, new object[] { "Hunter's Edition", "" }));
                Assert.Equal("7", db.GetQBItemID("Hunter's Edition"));
            }
        }
    }
}

using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using TelvoLio.QBMappings;
using TelvoLio.QBOptions;
using Xunit;

namespace TelvoLio.Tests
{
    // The QuickBooks windows of 011 reach QuickBooks through 019's provider; here against the host stand-in.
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
    }
}

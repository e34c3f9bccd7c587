using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TelvoLio.Tests
{
    // The acquisitions part (003_TelvoLio): the sequential serial number window.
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
                }
            }
        }
    }
}

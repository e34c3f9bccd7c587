using System;
using System.Collections;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using Xunit;

namespace TelvoLio.Tests
{
    // Jobs of the 4473 seller and NFA parts (015, 018) through the program's own classes.
    public class Form4473NFATests
    {
        // The seller wizard loads the ATF firearm types when it opens (LoadIntervalAndTypes) through
        // ATFFirearmTypeProcedure, which reads them with the program's DataAccess and orders them by name.
        [Fact]
        public void SellerWindowReadsTheFirearmTypesOrderedByName()
        {
            using (var sql = new SqlServerStandIn())
            {
                using (var con = new SqlConnection(sql.ConnectionString))
                {
                    con.Open();
                    var insert = new SqlCommand("INSERT INTO ATFFirearmType (FirearmCode, FirearmType, FirearmTypeKey) VALUES ('3', 'Rifle', 2), ('1', 'Pistol', 1), ('0', 'Frame', 3);", con);
                    insert.ExecuteNonQuery();
                }
                MethodInfo read = Type.GetType("TelvoLio.Seller.ATFFirearmTypeProcedure, TelvoLio", true).GetMethod("ReadByFullDescription", BindingFlags.Public | BindingFlags.Static);
                using (var data = new DataAccess())
                {
                    var types = ((IEnumerable)read.Invoke(null, new object[] { data })).Cast<TelvoLio.Models.ATFFirearmType_Model>().ToList();
                    Assert.Equal(new[] { "Frame", "Pistol", "Rifle" }, types.Select(t => t.FirearmType));
                    Assert.Equal(new[] { "0", "1", "3" }, types.Select(t => t.Code));
                }
            }
        }

        // The seller's summary page (LoadSellerDetails) shows the stored 4473 the window loads with
        // Globals.RetrieveFormF4473: its boxes read the record's columns through the window's helper calls
        // (last name, birth date, the yes/no answer of question 21.b, the pawn mark).
        [Fact]
        public void SellerSummaryReadsTheFieldsOfAStored4473()
        {
            using (var sql = new SqlServerStandIn())
            {
                using (var con = new SqlConnection(sql.ConnectionString))
                {
                    con.Open();
                    new SqlCommand("INSERT INTO F4473 (Last_Name, First_Name, DOB, Q21B, Is_Pawn) VALUES ('Carter', 'Ann', '1980-04-02', 0, 1);", con).ExecuteNonQuery();
                }
                Func<string, object[], object> call = (name, args) => Type.GetType("TelvoLio.Seller." + name + ", TelvoLio", true).GetMethod("Invoke", BindingFlags.Public | BindingFlags.Static).Invoke(null, args);
                object form;
                using (var data = new DataAccess())
                {
                    form = Type.GetType("TelvoLio.Seller.Globals, TelvoLio", true).GetMethod("RetrieveFormF4473").Invoke(null, new object[] { data, 1 });
                }
                Assert.Equal("Carter", call("SingletonHolder1253", new[] { form }));
                Assert.Equal("Ann", call("FieldValueReader", new[] { form }));
                Assert.Equal(new DateTime(1980, 4, 2), call("InstanceHolder076", new[] { form }));
                Assert.Equal(0, call("InstanceHolder143", new[] { form }));
                Assert.Equal(1, call("FieldHolder001", new[] { form }));
            }
        }
    }
}

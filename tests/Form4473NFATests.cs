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
    }
}

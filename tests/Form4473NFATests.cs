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

        // Splitting a 4473 in the seller wizard: the form's next firearm number follows the last one on its status
        // row, the moved firearms go on the pending list, and one taken off the disposition is gone.
        [Fact]
        public void ASplitFormTakesTheNextNumberAndItsMovedFirearmsCanBeTakenOff()
        {
            using (var sql = new SqlServerStandIn())
            {
                using (var con = new SqlConnection(sql.ConnectionString))
                {
                    con.Open();
                    new SqlCommand("INSERT INTO Status (id, LastTransferNumber) VALUES (5, 3)", con).ExecuteNonQuery();
                }
                using (var data = new DataAccess())
                {
                    int next = data.GetNextFirearmNumber(new TelvoLio.Models.F4473 { id = 5 });
                    Assert.Equal(4, next);
                    data.InsertAvailableSN(new TelvoLio.Models.AvailableSN_Model { current4473id = 9, SerialNumber = "SPLIT1", Manufacturer = "Acme", FirearmNumber = next });
                    var moved = Assert.Single(data.GetTempFirearmsByID(9));
                    Assert.Equal("SPLIT1", moved.SerialNumber);
                    Assert.True(data.RemoveDispositionStatus(moved.ID));
                    Assert.False(data.RemoveDispositionStatus(moved.ID));
                    Assert.Empty(data.GetTempFirearmsByID(9));
                }
            }
        }
    }
}

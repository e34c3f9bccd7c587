using Dapper;
using TelvoLio.Models;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace TelvoLio
{
    public partial class DataAccess
    {
        /// <summary>
        /// The firearms of the bound book that can be put on a 4473: those not deleted and not yet
        /// disposed of, or every firearm not deleted when showAll is set. Ordered by serial number.
        /// </summary>
        public List<AvailableSN_Model> GetAvailableSerials(bool showAll)
        {
            string sql = @"select [id] as Firearm_ID, [serialnumber] as ser, [manufacturer], [model],
                                  [calibergauge] as cal, [firearmtype] as type, [barrellength] as barrel,
                                  [importer] as import, [coo] as country, [acquiredate] as DateReceived,
                                  [acquirename] as ReceivedFrom, [acquiredate] as DateOnBook,
                                  [serialnumber] as Display, [firearmtype] as MakeShortName
                           from [dbo].[firearms]
                           where ([deleted] is null or [deleted] = 0)
                             and (@showAll = 1 or [dispositiondate] is null)
                           order by [serialnumber]";

            using (IDbConnection tmpCnn = connection)
            {
                return tmpCnn.Query<AvailableSN_Model>(sql, new { showAll = showAll ? 1 : 0 }).ToList();
            }
        }
    }
}

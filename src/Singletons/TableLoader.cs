// Singletons.TableLoader: the program's client of its maker's online licence tables (subscription details and the
// activation record of each machine, read and written by table name and id). That service cannot be had: every call is
// refused with a WebException, as when the service is out of reach (the callers catch it), so no licence is ever granted.
using System;
using System.Data;
using System.Net;

namespace Singletons
{
    public class TableLoader
    {
        private static WebException Refused(string call)
        {
            return new WebException("The licence service is not available (" + call + ").", WebExceptionStatus.ConnectFailure);
        }

        public DataTable GetTable(string query, int id, int count, string key, string value)
        {
            throw Refused("GetTable");
        }

        public void SaveRow(DataRow row, string keyColumn)
        {
            throw Refused("SaveRow");
        }

        public void SaveTable(DataTable table)
        {
            throw Refused("SaveTable");
        }

        public DataTable ExecuteQueryReturnDataTable(string query, int id, int count, string key, string value)
        {
            throw Refused("ExecuteQueryReturnDataTable");
        }

        public bool ExecuteAdapterForInsert(DataTable table)
        {
            throw Refused("ExecuteAdapterForInsert");
        }

        public int GetIDCryptoString(string table)
        {
            throw Refused("GetIDCryptoString");
        }

        public void ExecuteAdapterForUpdate(DataRow row, string keyColumn)
        {
            throw Refused("ExecuteAdapterForUpdate");
        }
    }
}

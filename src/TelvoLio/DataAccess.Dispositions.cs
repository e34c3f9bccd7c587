using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using Dapper;
using TelvoLio.Models;

namespace TelvoLio
{
    /// <summary>
    /// Calls of the disposition windows (written from their callers).
    /// </summary>
    public partial class DataAccess
    {
        /// <summary>
        /// Runs the stored procedure with the value as its one parameter (see ValueParameter). Inside a transaction
        /// begun by StartTransaction it runs in that transaction, as the electronic 4473's save writes the next form
        /// sequence back (proFindFormSequence) with the disposals it commits.
        /// </summary>
        public void Execute(string para_string_1, string para_string_2)
        {
            RunInTransactionOrOwn(cnn => cnn.Execute(para_string_1, ValueParameter(para_string_2), ActiveTransaction, commandType: CommandType.StoredProcedure));
        }

        /// <summary>
        /// The handgun sales to the buyer's town between the two dates (either order, both days included): the book's
        /// firearms disposed of in the city and state of the address, whose type is a handgun type of the check
        /// (Pistol, Revolver or Derringer with psNeeded, else Handgun), oldest sale first. The address is the
        /// buyer's "street{city{state" with "}street 2" after it when there is one; the caller compares the streets.
        /// </summary>
        public List<Firearm_Model> GetHandgunSales(string para_string_1, DateTime para_date_1, DateTime para_date_2, bool para_bool_1)
        {
            string[] parts = (para_string_1 ?? string.Empty).Split('{', '}');
            DynamicParameters p = new DynamicParameters();
            p.Add("@city", parts.Length > 1 ? parts[1] : string.Empty);
            p.Add("@state", parts.Length > 2 ? parts[2] : string.Empty);
            p.Add("@from", (para_date_1 < para_date_2 ? para_date_1 : para_date_2).Date);
            p.Add("@to", (para_date_1 < para_date_2 ? para_date_2 : para_date_1).Date.AddDays(1));
            p.Add("@types", para_bool_1 ? new[] { "Pistol", "Revolver", "Derringer" } : new[] { "Handgun" });

            string sql = @"SELECT * FROM [dbo].[firearms]
                           WHERE [dispositioncity] = @city AND [dispositionstate] = @state
                             AND [dispositiondate] >= @from AND [dispositiondate] < @to
                             AND [firearmtype] IN @types AND ISNULL([deleted], 0) = 0
                           ORDER BY [dispositiondate], [id]";

            using (IDbConnection cnn = connection)
            {
                return cnn.Query<Firearm_Model>(sql, p).ToList();
            }
        }

        /// <summary>
        /// Records that the multiple-handgun sale report was made for this firearm: one row of FirearmDocuments
        /// (firearm id, serial number, disposition number and date, and when the report was made).
        /// </summary>
        public void InsertDocument(Firearm_Model para_firearm_1)
        {
            DynamicParameters p = new DynamicParameters();
            p.Add("@firearm_id", para_firearm_1.id);
            p.Add("@serialnumber", para_firearm_1.serialnumber);
            p.Add("@dispositionnumber", para_firearm_1.dispositionnumber);
            p.Add("@dispositiondate", para_firearm_1.dispositiondate == DateTime.MinValue ? (DateTime?)null : para_firearm_1.dispositiondate);
            p.Add("@created", DateTime.Now);

            using (IDbConnection cnn = connection)
            {
                cnn.Execute(@"INSERT INTO [dbo].[FirearmDocuments] ([firearm_id], [serialnumber], [dispositionnumber], [dispositiondate], [created])
                              VALUES (@firearm_id, @serialnumber, @dispositionnumber, @dispositiondate, @created)", p);
            }
        }

        /// <summary>
        /// The first column of the query's first row, with the value bound as in ValueParameter; inside a transaction
        /// begun by StartTransaction the query runs in it, so counts include what the transaction wrote.
        /// </summary>
        public T Get<T>(string query, object para_value_1)
        {
            return RunInTransactionOrOwn(cnn => cnn.ExecuteScalar<T>(query, ValueParameter(para_value_1), ActiveTransaction));
        }

        /// <summary>
        /// Keeps the final type chosen for the 4473's firearm (TempFirearm.finalType of the rows whose pf4473Id is
        /// para_int_1) as para_string_1. The record code, flag, second number and second text the caller passes
        /// name nothing the table holds and are not used.
        /// </summary>
        public void UpdateRecord(string para_string_1, bool para_bool_1, int para_int_1, int para_int_2, string para_string_2, string para_string_3)
        {
            using (IDbConnection cnn = connection)
            {
                cnn.Execute("UPDATE [dbo].[TempFirearm] SET [finalType] = @finalType WHERE [pf4473Id] = @pf4473Id",
                    new { finalType = para_string_2, pf4473Id = para_int_1 });
            }
        }

        /// <summary>
        /// Runs the stored procedure with the value as its one parameter (see ValueParameter) and returns the first
        /// column of its first row as text; null when it gives no row.
        /// </summary>
        public string ReturnSingleString(object para_value_1, string para_string_1)
        {
            using (IDbConnection cnn = connection)
            {
                return cnn.ExecuteScalar<string>(para_string_1, ValueParameter(para_value_1), commandType: CommandType.StoredProcedure);
            }
        }

        /// <summary>
        /// One value as the program's statements name it: a whole number as @para_int_1, anything else as text in
        /// @para_string_1 (as GetRecordCount's two forms bind theirs).
        /// </summary>
        private static DynamicParameters ValueParameter(object value)
        {
            DynamicParameters p = new DynamicParameters();
            if (value is int)
            {
                p.Add("@para_int_1", value);
            }
            else
            {
                p.Add("@para_string_1", value == null ? null : Convert.ToString(value));
            }
            return p;
        }

        /// <summary>The transaction begun by StartTransaction while it is still open; null otherwise.</summary>
        private IDbTransaction ActiveTransaction
        {
            get { return _transaction != null && _transaction.Connection != null ? _transaction : null; }
        }

        /// <summary>Runs the work on the open transaction's connection, or on a connection of its own when none is open.</summary>
        private T RunInTransactionOrOwn<T>(Func<IDbConnection, T> work)
        {
            if (ActiveTransaction != null)
            {
                return work(_connection);
            }
            using (IDbConnection cnn = OpenConnection())
            {
                return work(cnn);
            }
        }
    }
}

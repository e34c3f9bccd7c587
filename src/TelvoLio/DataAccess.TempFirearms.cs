using Dapper;
using TelvoLio.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace TelvoLio
{
    public partial class DataAccess : IDisposable
    {
        /// <summary>
        /// This function compares the disposition date of a firearm to the acquisition date of the same firearm.
        /// </summary>
        /// <param name="id">This is the id of the firearm you want to compare</param>
        /// <param name="disposeDate">This is the disposition date of the firearm. This is usually entered as the current date/time.</param>
        /// <returns></returns>
        public bool CompareAcquireDateToDispositionDate(int id, DateTime disposeDate)
        {
            DynamicParameters p = new DynamicParameters();
            p.Add("@id", id);
            p.Add("@disposeDate", disposeDate);

            // The using block disposes the connection when the call ends, so each call in this
            // class uses the connection only once.
            using (IDbConnection cnn = connection)
            {
                // The untyped Query returns dynamic rows that can be read as IDictionary<string,
                // object>. First() throws when the procedure returns no row, so a missing result
                // surfaces as an exception rather than as false.
                var results = (IDictionary<string, object>)cnn.Query("[dbo].[p_Compare_FirearmAcquire_And_DispositionDate]", p, commandType: CommandType.StoredProcedure).First();
                // Only the first column of the first row is read, whatever its name.
                // Convert.ToBoolean accepts a bit or a numeric value, where zero is false, but
                // throws on a database NULL.
                return Convert.ToBoolean(results.Values.First());
            }
        }

        /// <summary>
        /// This function returns the firearms sold to a buyer between two disposition dates.
        /// </summary>
        /// <param name="buyer">This is the last name of the buyer.</param>
        /// <param name="previousDate">This is the first Disposition date to start looking for firearms.</param>
        /// <param name="currentDate">This is the last Disposition date the function will look up.</param>
        /// <param name="Handgun">True to look up handguns, false to look up long guns.</param>
        /// <returns></returns>
        public List<Firearm_Model> GetMultipleFirearmInfo(string buyer, DateTime previousDate, DateTime currentDate, Boolean Handgun)
        {
            DynamicParameters p = new DynamicParameters();
            p.Add("@BuyerLast", buyer);
            p.Add("@PreviousDate", previousDate);
            p.Add("@CurrentDate", currentDate);

            using (IDbConnection cnn = connection)
            {
                // Both procedures take the same three parameters. Only the procedure name depends
                // on the Handgun flag.
                if (Handgun)
                {
                    // ToList materializes the rows before the connection is disposed. No match
                    // gives an empty list, not null.
                    return cnn.Query<Firearm_Model>("[dbo].[p_Get_MultipleFirearmInfo]", p, commandType: CommandType.StoredProcedure).ToList();
                }
                else
                {
                    return cnn.Query<Firearm_Model>("[dbo].[p_Get_MultipleFirearmInfo_long]", p, commandType: CommandType.StoredProcedure).ToList();
                }
            }
        }
        /// <summary>
        /// This function returns all information about the firearms associated with a Disposition Number.
        /// </summary>
        /// <param name="disNumber">This is the Disposition Number of the firearms you want to look up.</param>
        /// <returns></returns>
        public List<Firearm_Model> GetFirearmsByDispositionNumber(string disNumber)
        {
            DynamicParameters p = new DynamicParameters();
            p.Add("@Dnumber", disNumber);

            using (IDbConnection cnn = connection)
            {
                return cnn.Query<Firearm_Model>("[dbo].[p_Get_FirearmByDnumber]", p, commandType: CommandType.StoredProcedure).ToList();
            }
        }

        /// <summary>
        /// This updates a Firearm record to indicate that it is a Multiple firearm sale to be reported.
        /// </summary>
        /// <param name="model"></param>
        public void UpdateFirearmMultipleFlag(Firearm_Model model)
        {
            DynamicParameters p = new DynamicParameters();
            p.Add("@id", model.id);
            // The flag is always sent as true, so this method can set a Multiple mark but never
            // clear it.
            p.Add("@Multiple", true);
            string sql = "[dbo].[p_Update_Firearm_Multiple]";

            using (IDbConnection cnn = connection)
            {
                int execResult = cnn.Execute(sql, p);
            }
        }

        /// <summary>
        /// This function grabs all existing records in the TempFirearm table.
        /// </summary>
        /// <returns></returns>
        public List<TempFirearm_Model> GetTempFirearms()
        {
            // No filter is applied, so every temporary entry is returned, whichever form it
            // belongs to.
            string sql = @"select * from [dbo].[TempFirearm]";

            using (IDbConnection tmpCnn = connection)
            {
                return tmpCnn.Query<TempFirearm_Model>(sql).ToList();
            }
        }

        /// <summary>
        /// This grabs existing records in the TempFirearm table using an id number.
        /// </summary>
        /// <param name="id">The record id against which you will lookup a value.</param>
        /// <returns></returns>
        public List<TempFirearm_Model> GetTempFirearmsByID(int id)
        {
            // The id is matched against current4473id, not against the row's own key. Many rows
            // can therefore come back for one id.
            string sql = @"select * from [dbo].[TempFirearm]
                            where [current4473id] = @current4473id";

            using (IDbConnection tmpCnn = connection)
            {
                // The anonymous property name must match the @current4473id placeholder in the
                // SQL, or Dapper will not bind it.
                return tmpCnn.Query<TempFirearm_Model>(sql, new { current4473id = id }).ToList();
            }
        }
        /// <summary>
        /// This adds new records to the TempFirearm table.
        /// </summary>
        /// <param name="record"></param>
        public void InsertTempFirearms(AvailableSN_Model record)
        {
            DynamicParameters p = new DynamicParameters();
            p.Add("@current4473id", record.current4473id);
            p.Add("@serialnumber", record.ser);
            p.Add("@make", record.manufacturer);
            p.Add("@model", record.model);
            p.Add("@caliber", record.cal);
            p.Add("@type", record.type);
            p.Add("@barrel", record.barrel);
            p.Add("@import", record.import);
            p.Add("@country", record.country);
            p.Add("@othername", record.othername);
            p.Add("@SSN", record.SSN);
            p.Add("@Erection_Date", record.ErectionDate);

            using (IDbConnection tmpCnn = connection)
            {
                int execResult = tmpCnn.Execute("[dbo].[p_Insert_TempFirearm]", p, commandType: CommandType.StoredProcedure);
            }
        }

        /// <summary>
        /// This inserts a record into the TempFirearm table and returns a true or false stating whether
        /// the record was entered successfully.
        /// </summary>
        /// <param name="current4473id"></param>
        /// <param name="serialnumber"></param>
        /// <returns></returns>
        public Boolean InsertTempFirearm(int current4473id, String serialnumber)
        {
            DynamicParameters p = new DynamicParameters();
            p.Add("@Current4473id", current4473id);
            p.Add("@SerialNumber", serialnumber);
            p.Add("@Results", dbType: DbType.Int32, direction: ParameterDirection.Output);

            using (IDbConnection cnn = connection)
            {
                object execResult = cnn.ExecuteScalar("[dbo].[p_Insert_TempFirearm]", p, commandType: CommandType.StoredProcedure);

                if (p.Get<int>("@Results") != 0) 
                    return true;
                else
                    return false;
            }
        }

    }
}

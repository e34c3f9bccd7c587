/*
 * Reads and writes named settings in SQL Server through Dapper: global name/value pairs, and
 * per-machine values keyed by machine_id and setting. Each method opens its own SqlConnection from
 * ConnectString and disposes it before returning, so calls share no connection state. The
 * four-argument GetMachineSetting reads a per-machine value and, when asked, stores a default
 * through InsertMachineSetting. The two counting methods run inline SQL instead of stored
 * procedures.
 */
using Dapper;
using TelvoLio;
using TelvoLio.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace TelvoLio
{
    public partial class DataAccess: IDisposable
    {
        /// <summary>
        /// Any exception from the connection or the procedure is swallowed, so the caller gets no
        /// sign that the insert failed.
        /// </summary>
        public void InsertSetting(Setting_Model record)
        {
            var p = new DynamicParameters();
            // Parameter names must match the procedure's parameters.
            p.Add("name", record.name);
            p.Add("value_obj", record.value);
            using (IDbConnection db = new SqlConnection(ConnectString))
            {
                try
                {
                    db.Execute("sp_Insert_Setting", p, commandType: CommandType.StoredProcedure);
                }
                catch { }
            }
        }
        /// <summary>
        /// Unlike InsertSetting, exceptions here reach the caller.
        /// </summary>
        public void UpdateSetting(Setting_Model record)
        {
            var p = new DynamicParameters();
            p.Add("name", record.name);
            p.Add("value_obj", record.value);
            using (IDbConnection db = new SqlConnection(ConnectString))
            {
                db.Execute("sp_Update_Setting", p, commandType: CommandType.StoredProcedure);
            }
        }
        /// <summary>
        /// Sends the same procedure and parameters as the record overload, but takes the name and
        /// value directly.
        /// </summary>
        public void UpdateSetting(string name, string value)
        {
            var p = new DynamicParameters();
            p.Add("name", name);
            p.Add("value_obj", value);
            using (IDbConnection db = new SqlConnection(ConnectString))
            {
                int rows = db.Execute("sp_Update_Setting", p, commandType: CommandType.StoredProcedure);
            }
        }
        public List<MachineSetting_Model> GetMachineSettings()
        {
            using (IDbConnection db = new SqlConnection(ConnectString))
            {
                // Loads every row of machinesetting with no filter and maps its columns to
                // MachineSetting_Model by name.
                return db.Query<MachineSetting_Model>("select * from machinesetting").ToList();
            }
        }
        public string GetMachineSetting(string machine_id, string setting)
        {
            var p = new DynamicParameters();
            p.Add("machine_id_in", machine_id);
            p.Add("setting_in", setting);
            using (IDbConnection db = new SqlConnection(ConnectString))
            {
                try
                {
                    // First() throws when the procedure returns no rows. The catch turns that, and
                    // any connection or query error, into string.Empty, so a caller cannot tell a
                    // missing setting from a failed read.
                    return db.Query<MachineSetting_Model>("sp_Select_MachineSetting_by_Machine_setting", p, commandType: CommandType.StoredProcedure).First().setting_value;
                }
                catch { return string.Empty; }
            }
        }
        /// <summary>
        /// With insert left false, this behaves like the two-argument overload. With insert true, a
        /// missing or blank value is replaced by setting_value and stored.
        /// </summary>
        public string GetMachineSetting(string machine_id, string setting, string setting_value, bool insert = false)
        {
            var p = new DynamicParameters();
            p.Add("machine_id_in", machine_id);
            p.Add("setting_in", setting);
            string output = string.Empty;
            using (IDbConnection db = new SqlConnection(ConnectString))
            {
                try
                {
                    output = db.Query<MachineSetting_Model>("sp_Select_MachineSetting_by_Machine_setting", p, commandType: CommandType.StoredProcedure).First().setting_value;
                }
                catch { }
                // A value that is null, empty or whitespace counts as missing. A stored " " with
                // insert true therefore leads to an insert of setting_value. The non-short-circuit
                // & evaluates both sides, but both are plain values, so the result is the same as
                // &&.
                if (string.IsNullOrWhiteSpace(output) & insert)
                {
                    var rec = new MachineSetting_Model();
                    rec.machine_id = machine_id;
                    rec.setting = setting;
                    rec.setting_value = setting_value;
                    try
                    {
                        // InsertMachineSetting opens a second connection while db is still open.
                        InsertMachineSetting(rec);
                        // Returns the default that was passed in, without reading back what the
                        // database stored.
                        return rec.setting_value;
                    }
                    catch { return string.Empty; }
                }
                else
                {
                    return output;
                }
            }
        }
        /// <summary>
        /// Errors are not caught here, so the catch in GetMachineSetting is the one that turns a
        /// failed insert into string.Empty.
        /// </summary>
        public void InsertMachineSetting(MachineSetting_Model record)
        {
            var p = new DynamicParameters();
            p.Add("machine_id", record.machine_id);
            p.Add("setting", record.setting);
            p.Add("setting_value", record.setting_value);
            using (IDbConnection db = new SqlConnection(ConnectString))
            {
                db.Execute("sp_Insert_MachineSetting", p, commandType: CommandType.StoredProcedure);
            }
        }
        public void InsertMachineSetting(string machine_id, string setting, string setting_value)
        {
            var p = new DynamicParameters();
            p.Add("machine_id", machine_id);
            p.Add("setting", setting);
            p.Add("setting_value", setting_value);
            using (IDbConnection db = new SqlConnection(ConnectString))
            {
                db.Execute("sp_Insert_MachineSetting", p, commandType: CommandType.StoredProcedure);
            }
        }
        public void UpdateMachineSetting(MachineSetting_Model record)
        {
            var p = new DynamicParameters();
            p.Add("machine_id", record.machine_id);
            p.Add("setting", record.setting);
            p.Add("setting_value", record.setting_value);
            using (IDbConnection db = new SqlConnection(ConnectString))
            {
                db.Execute("sp_Update_MachineSetting", p, commandType: CommandType.StoredProcedure);
            }
        }
        public void UpdateMachineSetting(string machine_id, string setting, string setting_value)
        {
            var p = new DynamicParameters();
            p.Add("machine_id", machine_id);
            p.Add("setting", setting);
            p.Add("setting_value", setting_value);
            using (IDbConnection db = new SqlConnection(ConnectString))
            {
                int rows = db.Execute("sp_Update_MachineSetting", p, commandType: CommandType.StoredProcedure);
            }
        }

        public int GetLicenseCount()
        {
            var p = new DynamicParameters();
            // The start parameter is today's local date sent as yyyy-MM-dd text, and SQL Server
            // converts it when comparing with event_time. The count covers distinct machine_id
            // values in systemevent whose event_time is later than that value.
            p.Add("start", DateTime.Now.ToString("yyyy-MM-dd"));
            int count = 0;
            using (IDbConnection db = new SqlConnection(ConnectString))
            {
                count = db.ExecuteScalar<int>("select count(distinct machine_id) from systemevent where event_time>@start", p); 
            }
            return count;
        }
        public int GetLicenseCountForMachine()
        {
            var p = new DynamicParameters();
            p.Add("MachineID_In", Environment.MachineName);
            // Counts rows for this host's Environment.MachineName where setting is 'Expired' and
            // setting_value is the text '0'. A result of 0 means no such row exists.
            string sql = @"select Count(*) from machinesetting where setting='Expired' and setting_value='0' and machine_id=@MachineID_In";
            int count = 0;
            using (IDbConnection db = new SqlConnection(ConnectString))
            {
                count = db.ExecuteScalar<int>(sql, p);
            }
            return count;
        }
    }
}

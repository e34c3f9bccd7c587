/*
 * Copies the fields of a firearm transfer record into one parameter set and executes a single
 * command on the class's shared connection and transaction. Parameter names and the command text
 * are read from StringTable by number, so they can only be checked at run time. A SqlTypeException
 * is written to the console and then rethrown unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using Dapper;
using TelvoLio.Models;
using TelvoLio.Properties;
using Validation;
namespace TelvoLio
{
    public partial class DataAccess : IDisposable
    {
        public void InsertF4473InTransaction(FirearmTransferRecord record)
		{
			// Each Add passes null for database type, direction and size, so Dapper infers the
			// parameter type from each value's runtime type.
			DynamicParameters dynamicParameters = new DynamicParameters();
			dynamicParameters.Add(StringTable.ReadString(6074), record.FormType, null, null, null);
			dynamicParameters.Add(StringTable.ReadString(10502), record.FirearmType, null, null, null);
			dynamicParameters.Add(StringTable.ReadString(10525), record.MakeVerified, null, null, null);
			dynamicParameters.Add(StringTable.ReadString(10550), record.ModelVerified, null, null, null);
			dynamicParameters.Add(StringTable.ReadString(10571), record.SerialVerified, null, null, null);
			dynamicParameters.Add(StringTable.ReadString(10588), record.TypeVerified, null, null, null);
			dynamicParameters.Add(StringTable.ReadString(10597), record.CaliberVerified, null, null, null);
			dynamicParameters.Add(StringTable.ReadString(10644), record.WaitingPeriod, null, null, null);
			dynamicParameters.Add(StringTable.ReadString(10681), record.SemiAuto, null, null, null);
			dynamicParameters.Add(StringTable.ReadString(10704), record.OverUnder, null, null, null);
			dynamicParameters.Add(StringTable.ReadString(10723), record.OpenCloseType, null, null, null);
			dynamicParameters.Add(StringTable.ReadString(10760), record.RevolverDoubleAction, null, null, null);
			dynamicParameters.Add(StringTable.ReadString(10803), record.SingleAction, null, null, null);
			dynamicParameters.Add(StringTable.ReadString(10840), record.Bolt, null, null, null);
			dynamicParameters.Add(StringTable.ReadString(10875), record.Slide, null, null, null);
			dynamicParameters.Add(StringTable.ReadString(10916), record.Lever, null, null, null);
			dynamicParameters.Add(StringTable.ReadString(10959), record.Pump, null, null, null);
			dynamicParameters.Add(StringTable.ReadString(11030), record.Other, null, null, null);
			dynamicParameters.Add(StringTable.ReadString(11101), record.Pistol, null, null, null);
			dynamicParameters.Add(StringTable.ReadString(11140), record.Revolver, null, null, null);
			dynamicParameters.Add(StringTable.ReadString(11171), record.Rifle, null, null, null);
			dynamicParameters.Add(StringTable.ReadString(11202), record.Shotgun, null, null, null);
			dynamicParameters.Add(StringTable.ReadString(11247), record.Other2, null, null, null);
			dynamicParameters.Add(StringTable.ReadString(11282), record.AO, null, null, null);
			dynamicParameters.Add(StringTable.ReadString(11311), record.List, null, null, null);
			dynamicParameters.Add(StringTable.ReadString(11330), record.IsPrintedOnline, null, null, null);
			// The command must reference every parameter name added above; a name it expects but
			// never gets fails only when it runs.
			string commandText = StringTable.ReadString(26378);
			try
			{
				// Passing _transaction ties this command to the caller's transaction, so nothing
				// is committed here. With SqlClient the transaction must belong to _connection,
				// and it must be passed if a local transaction is pending on it.
				_connection.Execute(commandText, dynamicParameters, _transaction, null, null);
			}
			catch (SqlTypeException ex)
			{
				// Only SqlTypeException is caught; any other exception, such as a SqlException
				// from the server, passes straight to the caller without being logged.
				Console.WriteLine(string.Concat(StringTable.ReadString(13448), ex.ToString()));
				// A bare throw keeps the original stack trace.
				throw;
			}
		}
    }
}

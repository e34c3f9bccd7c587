/*
 * Reads and updates manufacturing routing rows in SQL Server through the gateway's shared
 * connection, and records failures in the Windows event log. Each data method calls
 * OpenConnection, works only when it returns true, and closes the connection in a finally block,
 * so the methods can be called in any order. The batch methods reuse one command across the rows
 * of a DataTable and clear its parameters between rows. The lookups return a DataTable or a
 * string, which is simply empty when the connection fails or the query throws. Exceptions are
 * caught and not rethrown: SaveRow swallows them, and every other method passes the message to
 * WriteEventLog with its own event id.
 */
namespace DataAccess
{
    using System;
    using System.Data.SqlClient;
    using System.Data;
    using System.Diagnostics;

    internal sealed partial class DatabaseGateway : IDisposable
    {
        /// <summary>
        /// Runs the routing UPDATE once for each row of the table, taking the new code from the
        /// row's Fk_PallettingStationCode column and the key from ManufacturingRoutingId. An empty
        /// table runs no statement, and a row whose id matches no routing changes nothing. An
        /// exception on any row ends the loop, so later rows are not run, and the error is logged
        /// with event id 4.
        /// </summary>
        public void InsertRows(DataTable table)
        {
            string query = "UPDATE [tblManufacturingRouting] SET [PallettingStationCode] = @PallettingStationCode WHERE [ManufacturingRoutingId] = @ManufacturingRoutingId" +
                ";";
            // When the connection can't be opened, nothing runs and nothing is logged.
            if (this.OpenConnection())
            {
                try
                {
                    SqlCommand command = new SqlCommand(query, this.connection);
                    for (int index = 0; index < table.Rows.Count; index += 1)
                    {
                        DataRow row = table.Rows[index];
                        command.Parameters.AddWithValue("@PallettingStationCode", row["Fk_PallettingStationCode"]);
                        command.Parameters.AddWithValue("@ManufacturingRoutingId", row["ManufacturingRoutingId"]);
                        command.ExecuteNonQuery();
                        // The command is reused for every row, so its parameters must be cleared
                        // here. Otherwise the next row's AddWithValue would add a second parameter
                        // with the same name, and the statement would fail.
                        command.Parameters.Clear();
                    }
                    return;
                }
                catch (Exception ex)
                {
                    WriteEventLog(ex.Message, "Github_TelvoLio", 4);
                    return;
                }

                finally
                {
                    this.CloseConnection();
                }
            }

            return;
        }

        /// <summary>
        /// Returns true only when ExecuteNonQuery completes. A connection that won't open, or any
        /// exception, leaves the result false, and the exception is swallowed without being logged.
        /// </summary>
        public bool SaveRow(DataRow row)
        {
            bool saved = false;
            string query = "INSERT INTO [tblManufacturingRouting] ([Lot], [ManufacturingItemId], [ManufacturingDatePlanned" +
                "], [ManufacturingTimePlanned], [ManufacturingFutureTimePlanned], [ManufacturingD" +
                "eliveryDate], [ManufacturingPriority], [ManufacturingPriorityByPurchaseOrder], " +
                "[ManufacturingIsReprogram], [ManufacturingIsCompleted], [ManufacturingReprogramB" +
                "y], [ManufacturingReprogramDate], [ManufacturingReprogramComment], [PallettingSt" +
                "ationCode], [ManufacturingCatalogId]) VALUES (@Lot, @ManufacturingItemId, @Manuf" +
                "acturingDatePlanned, @ManufacturingTimePlanned, @ManufacturingFutureTimePlanned" +
                ", @ManufacturingDeliveryDate, @ManufacturingPriority, @ManufacturingPriorityByP" +
                "urchaseOrder, @ManufacturingIsReprogram, @ManufacturingIsCompleted, @Manufacturi" +
                "ngReprogramBy, @ManufacturingReprogramDate, @ManufacturingReprogramComment, @Pal" +
                "lettingStationCode, @ManufacturingCatalogId); SELECT SCOPE_IDENTITY();";
            if (this.OpenConnection())
            {
                try
                {
                    SqlCommand command = new SqlCommand(query, this.connection);
                    command.Parameters.AddWithValue("@Lot", row["Lot"]);
                    command.Parameters.AddWithValue("@ManufacturingItemId", row["ManufacturingItemId"]);
                    command.Parameters.AddWithValue("@ManufacturingDatePlanned", row["ManufacturingDatePlanned"]);
                    command.Parameters.AddWithValue("@ManufacturingTimePlanned", row["ManufacturingTimePlanned"]);
                    command.Parameters.AddWithValue("@ManufacturingFutureTimePlanned", row["ManufacturingFutureTimePlanned"]);
                    command.Parameters.AddWithValue("@ManufacturingDeliveryDate", row["ManufacturingDeliveryDate"]);
                    command.Parameters.AddWithValue("@ManufacturingPriority", row["ManufacturingPriority"]);
                    // The completed flag is read from the row's Completed column, whose name
                    // differs from the parameter name.
                    command.Parameters.AddWithValue("@ManufacturingIsCompleted", row["Completed"]);
                    // A null station code is replaced with 0 in the caller's DataRow itself, not
                    // only in the parameter. The row therefore keeps that change even if the
                    // insert later fails.
                    if (row.IsNull("PallettingStationCode"))
                    {
                        row["PallettingStationCode"] = 0;
                    }

                    command.Parameters.AddWithValue("@PallettingStationCode", row["PallettingStationCode"]);
                    command.ExecuteNonQuery();
                    saved = true;
                }
                catch
                {
                }

                finally
                {
                    this.CloseConnection();
                }
            }

            return saved;
        }

        /// <summary>
        /// Loads every routing id and station code into a table, then runs the second query once
        /// per loaded row, passing that row's two values as parameters and clearing them
        /// afterwards. Errors inside the try are logged with event id 8.
        /// </summary>
        public void SyncRecords()
        {
            DataTable table = new DataTable();
            string selectQuery = "SELECT [ManufacturingRoutingId], [PallettingStationCode] FROM [tblManufacturingRou" +
                "ting]";
            // Builds one list of station codes from two station tables. Each Code is cast to text
            // and prefixed with 'F' or 'M' according to its table, UNION and DISTINCT drop
            // repeated codes, and the two listed codes are excluded.
            string updateQuery = "SELECT DISTINCT PallettingStationCode FROM (SELECT 'F' + CAST(Code AS VARCHAR(MAX" +
                ")) PallettingStationCode FROM tblFridtechPallettingStation UNION SELECT 'M' + CA" +
                "ST(Code AS VARCHAR(MAX)) PallettingStationCode FROM tblMaedaSeikiPallettingStati" +
                "on) Q WHERE PallettingStationCode <> 'FCR03' AND PallettingStationCode <> 'FCH06" +
                "'";
            if (this.OpenConnection())
            {
                this.connection.ChangeDatabase("[_aerp_fflfakes]");
                try
                {
                    SqlDataAdapter adapter = new SqlDataAdapter();
                    adapter.SelectCommand = new SqlCommand(selectQuery, this.connection);
                    // The select has no filter, so every routing row is loaded. Fill leaves an
                    // already open connection open, so the per-row commands below can still use
                    // it.
                    adapter.Fill(table);
                    adapter.Dispose();
                    SqlCommand command = new SqlCommand(updateQuery, this.connection);
                    foreach (DataRow row in table.Rows)
                    {
                        command.Parameters.AddWithValue("@ManufacturingRoutingId", row["ManufacturingRoutingId"]);
                        command.Parameters.AddWithValue("@PallettingStationCode", row["PallettingStationCode"]);
                        command.ExecuteNonQuery();
                        command.Parameters.Clear();
                    }

                    return;
                }
                catch (Exception ex)
                {
                    WriteEventLog(ex.Message, "Github_TelvoLio", 8);
                    return;
                }

                finally
                {
                    this.CloseConnection();
                }
            }
        }

        /// <summary>
        /// The source argument only picks the entry type: Github_TelvoLioMod1 gives Warning,
        /// NotificationMessage_Manufacturing gives Information, and anything else gives Error. The
        /// entry itself is always written under the GitHub source in this log.
        /// </summary>
        public static void WriteEventLog(string message, string source, int eventId)
        {
            EventLog eventLog = new EventLog();
            eventLog.Source = "GitHub";
            eventLog.Log = "IXVAVIAManufacturingModule";
            // Any exception from WriteEntry is swallowed. A logging failure therefore never
            // escapes into the catch blocks of the data methods that call this.
            try
            {
                // Every call in this document passes Github_TelvoLio, so all of their entries are
                // written as Error, the same type the final fallback gives.
                if (source == "Github_TelvoLio")
                {
                    eventLog.WriteEntry(message, EventLogEntryType.Error, eventId);
                }
                else if (source == "Github_TelvoLioMod1")
                {
                    eventLog.WriteEntry(message, EventLogEntryType.Warning, eventId);
                }
                else if (source == "NotificationMessage_Manufacturing")
                {
                    eventLog.WriteEntry(message, EventLogEntryType.Information, eventId);
                }
                else
                {
                    eventLog.WriteEntry(message, EventLogEntryType.Error, eventId);
                }
            }
            catch
            {
            }
            finally
            {
                // The EventLog is disposed whether or not the write succeeded.
                eventLog.Dispose();
                eventLog = null;
            }
        }

        /// <summary>
        /// Returns distinct lot, item id and catalog description for routings planned from one day
        /// before the server's current time onward, ordered by Lot descending. If the connection
        /// can't open, the table comes back with no columns and no rows. If the query throws, event
        /// 11 is logged and the table is returned as it stands.
        /// </summary>
        public DataTable LoadTable()
        {
            string query = "SELECT DISTINCT m.Lot, ManufacturingItemId, [Description] FROM [dbo].[tblManufac" +
                "turingRouting] m JOIN [tblManufacturingCatalog] c ON m.ManufacturingCatalogId = " +
                "c.ManufacturingCatalogId WHERE m.ManufacturingDatePlanned >= DATEADD(day, - 1, G" +
                "ETDATE()) ORDER BY m.Lot DESC";
            DataTable table = new DataTable();
            if (this.OpenConnection())
            {
                this.connection.ChangeDatabase("[_aerp_fflfakes]");
                try
                {
                    SqlDataAdapter adapter = new SqlDataAdapter();
                    adapter.SelectCommand = new SqlCommand(query, this.connection);
                    adapter.Fill(table);
                }
                catch (Exception ex)
                {
                    WriteEventLog(ex.Message, "Github_TelvoLio", 11);
                }

                finally
                {
                    this.CloseConnection();
                }
            }

            return table;
        }

        /// <summary>
        /// With the flag false, returns the catalog description for the item. With it true, returns
        /// the item id, " - " and a name, joined from an inventory table in another database, so an
        /// item with no inventory match yields an empty string. Errors are logged as event 13.
        /// </summary>
        public string QueryString(string itemId, bool includeInventoryName = false)
        {
            string result = string.Empty;
            string query = includeInventoryName ? "SELECT tm.ManufacturingItemID + ' - ' + pc.PKBNMSP FROM tblManufacturingCatalog tm I" +
                "NNER JOIN [MMS_DATABASE].dbo.MInventory pc on pc.PKINVN = tm.ManufacturingItemI" +
                "d WHERE tm.ManufacturingItemID = @ManufacturingItemId" : "SELECT [Description] FROM [dbo].[tblManufacturingCatalog] WHERE [ManufacturingIte" +
                "mId] = @ManufacturingItemId";
            if (this.OpenConnection())
            {
                try
                {
                    SqlCommand command = new SqlCommand(query, this.connection);
                    command.Parameters.AddWithValue("@ManufacturingItemId", itemId);
                    // ExecuteScalar gives the first column of the first row, or null when there
                    // are no rows. Convert.ToString turns null or DBNull into an empty string, so
                    // callers can't tell "not found" from an empty value.
                    result = Convert.ToString(command.ExecuteScalar());
                }
                catch (Exception ex)
                {
                    WriteEventLog(ex.Message, "Github_TelvoLio", 13);
                }

                finally
                {
                    this.CloseConnection();
                }
            }

            return result;
        }

        /// <summary>
        /// Looks up an item id by item number and revision. The revision must match by equality,
        /// but the item number is compared with LIKE, so % or _ in it act as wildcards and several
        /// items can match. Errors are logged as event 15.
        /// </summary>
        public string QueryString(string itemNumber, string revisionNumber)
        {
            string result = string.Empty;
            string query = "SELECT [ManufacturingItemId] FROM [dbo].[tblManufacturingCatalog] WHERE [ManufacturingIt" +
                "emId] LIKE @ItemNo AND [RevNo] = @RevNo";
            if (this.OpenConnection())
            {
                try
                {
                    SqlCommand command = new SqlCommand(query, this.connection);
                    command.Parameters.AddWithValue("@RevNo", revisionNumber);
                    command.Parameters.AddWithValue("@ItemNo", itemNumber);
                    // When several rows match, only the first row's id is returned, and the query
                    // has no ORDER BY to fix which row that is.
                    result = Convert.ToString(command.ExecuteScalar());
                }
                catch (Exception ex)
                {
                    WriteEventLog(ex.Message, "Github_TelvoLio", 15);
                }

                finally
                {
                    this.CloseConnection();
                }
            }

            return result;
        }
    }
}

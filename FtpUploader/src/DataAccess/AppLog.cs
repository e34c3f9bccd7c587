/*
 * Holds static state and helpers for reading transfer settings and writing to the Windows event
 * log. LoadedTable builds a new DataQuery with "Gateway" on every read and falls back to a stored
 * table when the query throws. LoggingEnabled combines an in-memory flag with EventLogDebug, and
 * WriteLog writes one entry to the "Backup" log.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Net.NetworkInformation;

namespace DataAccess
{
    internal sealed partial class AppLog
    {
        private static DataTable _DTBU = null;
        private static DataTable _DTDBTransfer = null;
        private static bool _isDebug = false;

        public AppLog() { }

        /// <summary>
        /// Returns whatever table callers last assigned; LoadedTable neither reads nor refreshes
        /// it.
        /// </summary>
        public static DataTable CachedTable { get { return _DTBU; } set { _DTBU = value; } }

        public static DataTable LoadedTable
        {
            get
            {
                DataQuery appMysqlComm = new DataQuery("Gateway");
                try
                {
                    // The finally block disposes the query object once the result is in hand,
                    // whether the call succeeded or threw.
                    return appMysqlComm.GetTransferType();
                }
                catch
                {
                    // Any exception is swallowed here and the fallback field is returned instead,
                    // which is null until something assigns it.
                    return _DTDBTransfer;
                }
                finally
                {
                    if (appMysqlComm != null)
                    {
                        appMysqlComm.Dispose();
                    }
                }
            }
        }

        public static bool LoggingEnabled
        {
            get
            {
                // Setting the flag to true forces logging on. Setting it to false does not turn
                // logging off while EventLogDebug contains "true".
                if (_isDebug) return _isDebug;

                return EventLogDebug.Contains("true");
            }
            set { _isDebug = value; }
        }

        public static void WriteLog(String pLogMessage, String pMessageType, int pEventId)
        {
            EventLog logger = new EventLog();
            logger.Log = "Backup";
            logger.Source = "sonatype-b3663d66-1063-42c1-931b-22153d4d702a";
            try
            {
                // Type names are matched exactly and case-sensitively. "Success" and any other
                // value, null included, are written as SuccessAudit.
                if (string.Equals(pMessageType, "Information"))
                {
                    logger.WriteEntry(pLogMessage, EventLogEntryType.Information, pEventId);
                }
                else if (string.Equals(pMessageType, "Error"))
                {
                    logger.WriteEntry(pLogMessage, EventLogEntryType.Error, pEventId);
                }
                else if (string.Equals(pMessageType, "Success"))
                {
                    logger.WriteEntry(pLogMessage, EventLogEntryType.SuccessAudit, pEventId);
                }
                else
                {
                    logger.WriteEntry(pLogMessage, EventLogEntryType.SuccessAudit, pEventId);
                }
            }
            catch
            {
                // Errors from writing the entry are ignored, so a failed log call never reaches
                // the caller; the finally block still disposes the logger.
                return;
            }
            finally
            {
                logger.Dispose();
                logger = null;
            }
        }
    }
}

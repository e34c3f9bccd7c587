using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.Dispositions
{
    /// <summary>The session's choices the manual 4473 window's save asks (the program's settings and its database connection).</summary>
    internal static class FFLDEnvironment
    {
        /// <summary>Whether dispositions take a transaction (run) number (Global._UseTransactionNumber).</summary>
        public static bool UseRunSequence => Global._UseTransactionNumber;

        /// <summary>Whether the user may type the transaction number (Global._TransNumberOverride).</summary>
        public static bool AllowSequenceOverride => Global._TransNumberOverride;

        /// <summary>Whether the forms' PDFs are kept in the documents database (Global._UseDocumentsDB).</summary>
        public static bool LogPDFToSQL => Global._UseDocumentsDB;

        /// <summary>Whether the store's locations share their records (Global._UseIntegration).</summary>
        public static bool IsMultiLocation => Global._UseIntegration;

        /// <summary>Whether this machine holds the database server (the connection's data source is this machine).</summary>
        public static bool IsMasterLocation
        {
            get
            {
                string server = new SqlConnectionStringBuilder(SecretProvider.GetLocalSqlServerString()).DataSource.Split(',')[0].Split('\\')[0];
                return server == "." || server == "(local)" || server == "localhost" || server == "127.0.0.1"
                    || string.Equals(server, Environment.MachineName, StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>The database the records are kept in (the connection's catalog), under which the master's reports are registered.</summary>
        public static string MDBName => new SqlConnectionStringBuilder(SecretProvider.GetLocalSqlServerString()).InitialCatalog;

        /// <summary>The key this machine's reports are registered under (Global._machine_id).</summary>
        public static string LogKeyField => Global._machine_id;
    }

    /// <summary>The separators and messages of the manual 4473 window's names and notices.</summary>
    internal static class TextUtility
    {
        public const string NameSeparator = " ";
        public const string SortNameSeparator = ", ";
        public const string LastFirstSeparator = ", ";
        public const string xMsgTransactionComplete = "Transaction complete";
        public const string xMsgManualNameSaved = "Manual disposition saved for ";
        public const string xMsgManualNameSavedEnd = ".";
        public const string xMsgManualSurnameSaved = "Manual disposition saved for ";
        public const string xMsgManualSurnameSavedEnd = ".";
    }

    /// <summary>The look of the manual 4473 window's desktop alerts (as the FFL window shows its own: 3 seconds, small, bottom right).</summary>
    internal static class NotificationUtility
    {
        public const int Notification_Alert_SymbolSize = 1;
        public const int Notification_Alert_Timeout = 3000;
        public const eAlertPosition Notification_Alert_Position = eAlertPosition.BottomRight;
        public const eDesktopAlertColor Notification_Success_Color = eDesktopAlertColor.Green;
        public const eDesktopAlertColor Notification_Errors_NFAError_Log_Color = eDesktopAlertColor.Red;
        public const string Notification_Errors_NFAError_Log_Text = "The NFA log entry for ";
        public const string Notification_Errors_NFAError_Log_SubText = " could not be written.";
    }

    /// <summary>Desktop alerts of the manual 4473 window: text, id, size, showing time, colour and corner.</summary>
    internal static class Notify
    {
        public static AlertNotification CreateAlert(string text, long alertId, int symbolSize, int timeout, eDesktopAlertColor color, eAlertPosition position)
        {
            return new AlertNotification(text, alertId, timeout, symbolSize, color, position);
        }
    }

    /// <summary>The kinds of manual entry the manual 4473 window saves (the disposition's type as stored).</summary>
    internal static class DispositionString
    {
        public const string MANUAL_FULL_ENTRY = "Manual 4473";
        public const string MANUAL_NAME_ENTRY = "Manual Name";
        public const string MANUAL_SURNAME_ENTRY = "Manual Surname";
        public const string MANUAL_SEQUENCE_ENTRY = "Manual Sequence";
    }

    /// <summary>The names the manual 4473 window's records are registered under.</summary>
    internal static class ReportUtility
    {
        public const string ReportStr_Manual4473 = "Manual 4473";
        public const string ReportStr_Manual4473Continuation = "Manual 4473 Continuation";
    }

    /// <summary>The form names the manual 4473 window's record submission tells apart.</summary>
    internal static class FormNamesConstants
    {
        public const string FORM_NAME_MANUAL_4473 = ReportUtility.ReportStr_Manual4473;
    }

    /// <summary>The columns of the manual 4473 window's NFA firearms (dtNFA).</summary>
    internal static class CustomerUtility
    {
        public const string NFAField_TransNum = "TransNum";
    }

    /// <summary>What the NFA log gives when its entry was not written (DBConnect.InsertIntoNFALog).</summary>
    internal static class NFAUtility
    {
        public const int NFALog_Failed = -1;
    }

    /// <summary>The columns and values of the transfers the manual 4473 window checks.</summary>
    internal static class TransferPrintBatch
    {
        public const string COLdealerAcquireReason = "dealerAcquireReason";
        public const string COLConditionType = "ConditionType";
        public const string COLTransferShipMethod = "TransferShipMethod";
        public const string PERCENT = "%";
        public const string COMMA = ",";
    }

    /// <summary>The acquisition reasons, conditions and shipping methods the manual 4473 window tells apart.</summary>
    internal static class SharedInfo
    {
        public const string TRADEIN = "Trade In";
        public const string USED = "Used";
        public const string USED_IN_EXCELLENT_CONDITION = "Used In Excellent Condition";
        public const string INTRASTATE = "Intrastate";
    }

    /// <summary>The table and columns of the earlier sales the manual 4473 window lists for the buyer.</summary>
    internal static class TransferSelector
    {
        public const string TABLE_NAME = "TransferSelector";
        public const string COL_VALIDATE_ENTRY = "ValidateEntry";
        public const string COL_SEARCH_FIELD = "SearchField";
    }

    internal static class PERSON
    {
        public const string FirstName = "FirstName";
        public const string LastName = "LastName";
        public const string AcquireDate = "AcquireDate";
    }

    internal static class TRANSFERSEARCHMODEL
    {
        public const string C_TRANSFERID = "TransferID";
    }

    internal static class REFERENCENUMBERS
    {
        public const string CSBNOTES = "CSBNotes";
    }

    /// <summary>A grid cell's value as text, by column name.</summary>
    internal static class DataGridViewManager
    {
        public static string getCellValue(DataGridViewRow row, string column)
        {
            return Convert.ToString(row.Cells[column].Value);
        }
    }

    /// <summary>The store's licence record (Global._StoreInfoDT), whose address the manual 4473 form prints.</summary>
    internal static class LicenseeData
    {
        public static DataTable GetTable()
        {
            return Global._StoreInfoDT;
        }
    }

    /// <summary>The program's settings row (settings, id 1).</summary>
    internal static class SettingsData
    {
        public static DataTable GetTable()
        {
            using (DBConnect db = new DBConnect())
            {
                return db.Select("SELECT * FROM dbo.[settings] WHERE [id] = 1", 0, 0, "", "", "", false);
            }
        }
    }

    /// <summary>A named setting's rows (DBConnect.GetSettingsInfo), as the window reads its allowed days.</summary>
    internal static class RecordLookup
    {
        public static DataTable GetTable(DBConnect db, string setting)
        {
            return db.GetSettingsInfo(setting);
        }
    }

    /// <summary>The event a disposition names (DBConnect.GetEventByID).</summary>
    internal static class DataQS
    {
        public static DataTable returnRow(DBConnect db, int eventId)
        {
            return db.GetEventByID(eventId);
        }
    }

    /// <summary>
    /// The buyer's earlier sales the manual 4473 window checks before a save: the firearms disposed of with that
    /// type of permit in the window of dates; a sale found wanting is marked to be fixed.
    /// </summary>
    internal static class ADD_FOR_FIXING
    {
        public static DataTable GetAddForFixingTableBackgroundChecks(DBConnect db, string permitType, DateTime date, DateTime since, bool manualForm)
        {
            return db.QueryTable("SELECT * FROM dbo.[firearms] WHERE [dispositiontype] = @permitType AND [dispositiondate] >= @since AND [dispositiondate] <= @date",
                new { permitType, since, date });
        }

        public static void AddToAddForFixing(DBConnect db, int firearmId)
        {
            db.ExecuteWithValues("UPDATE dbo.[firearms] SET [HoldForRefund] = 'Fix' WHERE [id] = @firearmId", new { firearmId });
        }
    }

    /// <summary>Writes the program's event log (event_log_table) to a text file beside its error log.</summary>
    internal static class TransactionsMiscellaneous
    {
        public static void FFLLogsToTextFile()
        {
            DataTable log;
            using (DBConnect db = new DBConnect())
            {
                log = db.Select("SELECT * FROM dbo.[event_log_table]", 0, 0, "", "", "", false);
            }
            Directory.CreateDirectory(ErrorLogger.LogFolder);
            using (StreamWriter writer = new StreamWriter(Path.Combine(ErrorLogger.LogFolder, "FFLLogs.txt")))
            {
                foreach (DataRow row in log.Rows)
                {
                    writer.WriteLine(string.Join("\t", Array.ConvertAll(row.ItemArray, Convert.ToString)));
                }
            }
        }
    }

    /// <summary>A cell's value as a whole number, as the manual 4473 window reads its transfer numbers.</summary>
    internal static class ObjectConversions
    {
        public static int ToInt32(this object value)
        {
            return Convert.ToInt32(value);
        }
    }

    /// <summary>Texts written as the manual 4473 form prints them (upper case).</summary>
    internal static class TextFormatter
    {
        public static string Format(string text)
        {
            return (text ?? string.Empty).ToUpper();
        }
    }
}

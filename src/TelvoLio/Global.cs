/*
 * Central static store of app state and settings. Most getters open a fresh
 * DBConnect("DefaultConnection"), run one query and dispose it, so every read goes to the database
 * and nothing is cached between reads. A few getters read AppSetting keys or the registry, or
 * probe a signature tablet or a socket instead. The plain auto-properties only hold what other
 * code assigns. _StoreInfoDT must be assigned, with at least one row, before _LicenseType,
 * _LicenseParts or ExpressFFL are read. The class also writes to the error log and the Windows
 * event log.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Sockets;
using TelvoLio.Dispositions;
using static TelvoLio.Utility.Constants;
using static TelvoLio.Utility.CommonFunctions;
using TelvoLio.Models;
using TelvoLio.License;
using TelvoLio.Utility;

namespace TelvoLio
{
  public partial class Global
  {
    /// <summary>
    /// Written and returned by the _UseIntegration getter; it holds the last UseIntegration value
    /// read from the database.
    /// </summary>
    private static bool _UseIntegrationValue = false;
    /// <summary>
    /// Set only by _UseIntegration's socket-error paths, never by a successful read.
    /// </summary>
    private static bool _IntegrationValue = false;

    private static string _machine_idValue = "";

    /// <summary>
    /// Backs _StoreInfoDT, and is read directly by _LicenseType, _LicenseParts and ExpressFFL, so
    /// those throw until it is assigned.
    /// </summary>
    private static DataTable _StoreInfoDTValue;

    private static bool _NFASequenceValue = false;
    private static bool _NFAValue = false;

    private static Boolean _GunsmithValue = false;

    private static Boolean _ManufacturingTypeValue = false;

    public string ConnectString
    {
      get
      {
        // The setting is decrypted again on every read; no decrypted copy is kept.
        return TelvoLio.Core.Cryptography.Decrypt(Properties.Settings.Default.ConnectString, ServiceConstants.TelvoLioKey);
      }
    }

    public static List<Setting_Model> _Settings
    {
      get
      {
        // Each read builds a new DataAccess and disposes it after GetSettings, so callers get a
        // fresh list each time.
        using (DataAccess db = new DataAccess())
        {
          return db.GetSettings();
        }
      }
    }
    /// <summary>
    /// Reads IntegrationUserName and IntegrationPassword from settings row 1 and tries a TCP
    /// connection with them, using the first as the host and the second, parsed as an int, as the
    /// port. A successful connect returns true.
    /// </summary>
    public static bool _Integration
    {
      get
      {
        // Created before the database work so that the outer finally closes it on every exit path,
        // including the early returns.
        var socket = new Socket(AddressFamily.InterNetwork, ServiceConstants.SocketType, ServiceConstants.IPProtocolTCP);
        try
        {
          using (DBConnect dbconnect = new DBConnect("DefaultConnection"))
          {
            var userName = "";
            var password = "";
            try
            {
              userName = SQL.GetValue(dbconnect,
                    "SELECT IntegrationUserName FROM \"ellatra-business-store-management-product-v1-016.SAC_Settings_TBL\" WHERE ID = 1"
                    );
              password = SQL.GetValue(dbconnect,
                    "SELECT IntegrationPassword FROM \"ellatra-business-store-management-product-v1-016.SAC_Settings_TBL\" WHERE ID = 1"
                    );
              // If either stored value is blank, no connection is tried and the result is the
              // negation of ServiceConstants.UseIntegration.
              if (string.IsNullOrWhiteSpace(userName) || string.IsNullOrWhiteSpace(password))
                return !ServiceConstants.UseIntegration;
              // A SocketException thrown here skips the inner filter and reaches the outer catch.
              socket.Connect(userName, Utility.Parsing.ToInt(password));
            }
            catch (Exception ex) when (!(ex is SocketException))
            {
              // Any non-socket failure while reading or parsing the settings gives the same result
              // as blank credentials.
              return !ServiceConstants.UseIntegration;
            }
          }
        }
        catch (SocketException se)
        {
          // A refused connection returns UseIntegration itself, the opposite of the
          // blank-credential result.
          if (se.SocketErrorCode == SocketError.ConnectionRefused)
            return ServiceConstants.UseIntegration;
        }
        finally
        {
          if (socket != null)
            socket.Close();
        }
        // Reached after a successful connect, or after a socket error other than
        // ConnectionRefused.
        return true;
      }
    }

    /// <summary>
    /// Reads UseIntegration into _UseIntegrationValue and returns it; a refused connection reads
    /// as true and any other socket failure as false.
    /// </summary>
    public static bool _UseIntegration
    {
      get
      {
        try
        {
          using (DBConnect dbconnect = new DBConnect("DefaultConnection"))
            _UseIntegrationValue = SQL.GetBoolean(dbconnect,
                                          "select UseIntegration from \"ellatra-business-store-management-product-v1-016.SAC_Settings_TBL\" where ID = 1");
          // Exceptions other than SocketException are not caught and reach the caller.
          return _UseIntegrationValue;
        }
        catch (SocketException sex)
        {
          if (sex.SocketErrorCode == SocketError.ConnectionRefused)
          {
            _IntegrationValue = true;
            return _IntegrationValue;
          }
        }
        // Only reached after a SocketException that is not ConnectionRefused, because a successful
        // read has already returned.
        _IntegrationValue = false;
        return _IntegrationValue;
      }
    }

    public static bool _DBOK { get; set; }

    public static bool _DBWOK { get; set; }

    public static bool _Sound { get; set; }

    public static string Restored { get; set; }

    public static bool _Security { get; set; }

    public static bool _StickyDate { get; set; }

    public static bool _Importer { get; set; }

    public static bool _TransferReceipt { get; set; }

    public static bool _FullFFL { get; set; }

    /// <summary>Set when the bound book shown is the permanent one (CreationBB heads its report by it).</summary>
    public static bool PermanentEllaVan { get; set; }

    public static bool _Connected { get; set; }

    public static bool _FFLPackingSlipPortrait { get; set; }

    public static bool _FFLtoFFLPackingSlip { get; set; }

    public static bool _AdminMode { get; set; }

    public static bool _UseDROS { get; set; }

    /// <summary>
    /// The query has no WHERE clause, so the value comes from whatever row SQL.GetBoolean reads
    /// first.
    /// </summary>
    public static bool _StateWait
    {
      get
      {
        using (DBConnect db = new DBConnect("DefaultConnection"))
        {
          return SQL.GetBoolean(db,
                                  "select StateWait from \"ellatra-business-store-management-product-v1-016.SAC_Dispositions_TBL\"");
        }
      }
    }
    public static bool _WaitState
    {
      get
      {
        // When USESTATEWAIT parses to 0 the result is false without a query. Otherwise
        // FFLDISPOSITIONVAR holds SQL text whose result is run as SQL, and that second result is
        // run once more through GetBoolean, so there are three chained lookups.
        using (DBConnect db = new DBConnect("DefaultConnection"))
          if (Utility.Parsing.ToInt(AppSetting("USESTATEWAIT")) == 0)
            return false;
          else
            return SQL.GetBoolean(db, SQL.GetValue(db, SQL.GetValue(db, AppSetting("FFLDISPOSITIONVAR"), false), false));
      }
    }

    public static bool _IsPawnBroker
    {
      get
      {
        // Queries Constants.LicenseDB rather than a new DefaultConnection, so nothing is disposed
        // here.
        return Utility.ExtensionMethods.ConvertToBool(SQL.GetValue(Constants.LicenseDB, "select IsPawnBroker from \"ellatra-business-store-management-product-v1-016.Pawnshop_TBL\""));
      }
    }

    public static bool _GunsmithReceipt
    {
      get
      {
        // The try/finally disposes the connection the same way a using block would, whether the
        // query returns or throws.
        DBConnect db = new DBConnect("DefaultConnection");
        try
        {
          return SQL.GetBoolean(db, "select GunsmithReceipt from \"ellatra-business-store-management-product-v1-016.Gunsmiths_TBL\" where IsActive = 1 and IsPrimary = 1");
        }
        finally
        {
          if (db != null)
            db.Dispose();
        }
      }
    }

    public static bool _TransNumberOverride
    {
      get
      {
        DBConnect db = new DBConnect("DefaultConnection");
        try
        {
          return SQL.GetBoolean(db, @"select TransNumberOverride from SAC_Settings_TBL where ID = 1");
        }
        finally
        {
          if (db != null)
            db.Dispose();
        }
      }
    }

    public static bool _UseTransactionNumber
    {
      get
      {
        try
        {
          using (DBConnect db = new DBConnect("DefaultConnection"))
            return SQL.GetBoolean(db, "SELECT UseTransactionNumber FROM \"ellatra-business-store-management-product-v1-016.SAC_Settings_TBL\"", false);
        }
        catch
        {
          // Any failure, including a failed connection, reads as false.
          return false;
        }
      }
    }

    public static bool _UseInventoryID
    {
      get
      {
        DBConnect db = new DBConnect("DefaultConnection");
        try
        {
          return SQL.GetBoolean(db, "select UseInventoryID from \"ellatra-business-store-management-product-v1-016.SAC_Settings_TBL\"");
        }
        finally
        {
          if (db != null)
            db.Dispose();
        }
      }
    }
    public static bool _InventorySort
    {
      get
      {
        DBConnect db = new DBConnect("DefaultConnection");
        try
        {
          return SQL.GetBoolean(db, "select MultipleSort from \"ellatra-business-store-management-product-v1-016.SAC_Settings_TBL\"");
        }
        finally
        {
          if (db != null)
            db.Dispose();
        }
      }
    }
    public static string _DispositionType { get; set; }
    public static string _dataRootPath { get; set; }
    public static string _machine_id
    {
      get
      {
        // Computed on every read from Machine_Info.GetMachineVersion.
        return Machine_Info.GetMachineVersion();
      }
      set
      {
        _machine_idValue = value;
      }
    }
    public static string _LicenseType
    {
      get
      {
        // Takes the second ':'-separated segment of the first store row's LicenseType; for "X:Y:Z"
        // it returns "Y". It throws IndexOutOfRangeException when the text has no ':'.
        return System.Convert.ToString(_StoreInfoDTValue.Rows[0]["LicenseType"]).Split(':')[1];
      }
    }
    public static string[] _LicenseParts
    {
      get
      {
        // Returns every segment; for "X:Y:Z" that is {"X","Y","Z"}, and text without ':' gives a
        // one-element array.
        return System.Convert.ToString(_StoreInfoDTValue.Rows[0]["LicenseType"]).Split(':');
      }
    }

    /// <summary>
    /// The store's own licence number (FFLNumber of the store's row), which the manufacturer's acquisition
    /// window records its acquisitions under. It needs _StoreInfoDT to hold at least one row.
    /// </summary>
    public static string ExpressFFL
    {
      get
      {
        return System.Convert.ToString(_StoreInfoDTValue.Rows[0]["FFLNumber"]);
      }
    }

    /// <summary>
    /// Starts with four state codes and can be replaced or added to at runtime.
    /// </summary>
    public static List<string> _BorderStates { get; set; } = new List<string>(new string[] { "AL", "AR", "AZ", "CA" });
    public static int _user_id { get; set; }

    public static DataTable _UserInfoDT { get; set; }


    /// <summary>
    /// Holds whatever table the caller assigns; unlike _NStoreInfoDT it does not query the
    /// database.
    /// </summary>
    public static DataTable _StoreInfoDT
    {
      get { return _StoreInfoDTValue; }
      set { _StoreInfoDTValue = value; }
    }

    public static DataTable _NStoreInfoDT
    {
      get
      {
        // Runs a new query on each read for stores with IsSelected = 1 and does not update
        // _StoreInfoDT.
        using (DBConnect db = new DBConnect("DefaultConnection"))
          return Data.Get_Data_By_SQL(db, "select * from \"ellatra-business-store-management-product-v1-016.Stores_TBL\" where IsSelected = 1", 0, 0);
      }
    }

    public static bool _BackupServiceSwitch
    {
      get
      {
        DBConnect db = new DBConnect("DefaultConnection");
        Boolean returnValue = false;
        try
        {
          // Any exception, including a failed connection, leaves returnValue false, so errors read
          // as "switch off".
          returnValue = SQL.GetBoolean(db, "select BackupServiceSwitch from \"ellatra-business-store-management-product-v1-016.SAC_Settings_TBL\"");
        }
        catch { }
        finally
        {
          if (db != null)
            db.Dispose();
        }
        return returnValue;
      }
      set
      {
        // The in-memory _BackupService is updated before the database write, so it changes even if
        // SQL.Update fails.
        _BackupService = value;
        DBConnect db = new DBConnect("DefaultConnection");
        bool OK = false;
        SQL.Update(db, "SAC_Settings_TBL", "BackupServiceSwitch", value, ref OK);
      }
    }

    public static bool _BackupService { get; set; }

    public static bool _Manufacturing
    {
      get
      {
        // A true runtime flag wins; otherwise the constant decides. Setting false therefore cannot
        // turn the feature off when Enablemanufacturing is true.
        if (PublicVariables._Manufacturing)
          return PublicVariables._Manufacturing;
        return ServiceConstants.Enablemanufacturing;
      }
      set
      {
        PublicVariables._Manufacturing = value;
      }
    }

    public static bool _QuickBooks { get; set; }

    public static bool _QuickBooksConnected { get; set; }
    public static bool _NFAFeature { get; set; }
    public static bool _NFASequence
    {
      get
      {
        DBConnect db = new DBConnect("DefaultConnection");
        try
        {
          // Same query as _NFA, but exceptions here reach the caller instead of becoming false.
          return Utility.ExtensionMethods.ConvertToBool(SQL.GetValue(db, "select NFA   from \"ellatra-business-store-management-product-v1-016.Settings_TBL\" where ID = 1"));
        }
        finally
        {
          if (db != null)
            db.Dispose();
        }
      }
      set
      {
        _NFASequenceValue = value;
      }
    }

    public static bool _NFA
    {
      get
      {
        DBConnect db = new DBConnect("DefaultConnection");
        try
        {
          return Utility.ExtensionMethods.ConvertToBool(SQL.GetValue(db, "select NFA   from \"ellatra-business-store-management-product-v1-016.Settings_TBL\" where ID = 1"));
        }
        catch
        {
          // A query or conversion failure reads as NFA disabled.
          return false;
        }
        finally
        {
          if (db != null)
            db.Dispose();
        }
      }
      set
      {
        _NFAValue = value;
      }
    }

    public static string _NFAAuthorizedPerson
    {
      get
      {
        DBConnect db = new DBConnect("DefaultConnection");
        try
        {
          return SQL.GetValue(db, "select NFAAuthorizedPerson from \"ellatra-business-store-management-product-v1-016.Settings_TBL\" where ID = 1");
        }
        catch
        {
          // A failed lookup gives an empty name rather than an exception.
          return string.Empty;
        }
        finally
        {
          if (db != null)
            db.Dispose();
        }
      }
    }

    public static bool _DYMO { get; set; }

    /// <summary>The editor and dealer ids the manufacturing procedures are sent (DBConnect.MFG); 0 until set.</summary>
    public static int IncomingEditorID { get; set; }
    public static int DealerID { get; set; }

    /// <summary>Asks the manufacturing procedures for verbose output.</summary>
    public static bool VERBOSE { get; set; }

    /// <summary>Writes an error to the program's error log (source and number go with the message).</summary>
    public static void LogError(string message, string source, int errorNumber)
    {
      // For message "Save failed", source "Sales" and 12 the log text is "Save failed [Sales 12]".
      ErrorLogger.AddtoLog(string.Concat(message, " [", source, " ", errorNumber.ToString(), "]"));
    }

    public static int _DYMOCount { get; set; }

    public static DataTable _LabelsDT { get; set; }
    public static DataTable _LabelModulesDT { get; set; }
    public static DataTable _VideosDT { get; set; }

    public static Subscription _license { get; set; }

    /// <summary>
    /// Returns a new Subscription without storing it in _license; the caller must assign it.
    /// </summary>
    public static Subscription CreateLicense()
    {
      return new Subscription();
    }

    public static void WriteToEventLog(string logDetail, string logType, int logId)
    {
      System.Diagnostics.EventLog eventLog = new System.Diagnostics.EventLog();
      eventLog.Log = ServiceConstants.LogName;
      // "." addresses the local machine.
      eventLog.MachineName = ".";
      try
      {
        // Matches are exact and case-sensitive: "Error", "Alert" and "Success" map to Error,
        // Warning and SuccessAudit, and any other value, including null, is written as
        // Information. Write failures are swallowed and the log is disposed in every case.
        if (logType == "Error")
          eventLog.WriteEntry(logDetail, System.Diagnostics.EventLogEntryType.Error, logId);
        else if (logType == "Alert")
          eventLog.WriteEntry(logDetail, System.Diagnostics.EventLogEntryType.Warning, logId);
        else if (logType == "Success")
          eventLog.WriteEntry(logDetail, System.Diagnostics.EventLogEntryType.SuccessAudit, logId);
        else
          eventLog.WriteEntry(logDetail, System.Diagnostics.EventLogEntryType.Information, logId);
      }
      catch
      {
      }
      finally
      {
        eventLog.Dispose();
      }
    }

    /// <summary>
    /// Picks a sales rep id from QBSettings_TBL according to the first row's ID. With 1 it uses
    /// that row's SalesRepID; with 0 it looks for the row whose CustomerID matches _user_id; with
    /// any other ID it returns an empty string. An empty table throws at Rows[0].
    /// </summary>
    public static string _QuickBooksSalesRepID
    {
      get
      {
        string QuickBooksSalesRepID = string.Empty;
        using (DBConnect db = new DBConnect("DefaultConnection"))
        {
          DataTable ffltocustomertable = Data.Get_Data_By_SQL(db, "select * from \"ellatra-business-store-management-product-v1-016.QBSettings_TBL\"", 0, 0);
          if (Utility.Parsing.ToInt(ffltocustomertable.Rows[0]["ID"]) == 1)
          {
            QuickBooksSalesRepID = System.Convert.ToString(ffltocustomertable.Rows[0]["SalesRepID"]);
          }
          if (Utility.Parsing.ToInt(ffltocustomertable.Rows[0]["ID"]) == 0)
          {
            // For _user_id 7 the filter is CustomerID = '7', compared as text.
            DataRow[] rows = ffltocustomertable.Select(string.Format("CustomerID = \'{0}\'", Global._user_id));
            if (rows.Length > 0)
              QuickBooksSalesRepID = System.Convert.ToString(rows[0]["SalesRepID"]);
            // If no row matches, or the matched SalesRepID is blank, it falls back to the first
            // row's SalesRepID.
            if (string.IsNullOrWhiteSpace(QuickBooksSalesRepID))
              QuickBooksSalesRepID = System.Convert.ToString(ffltocustomertable.Rows[0]["SalesRepID"]);
          }
        }
        return QuickBooksSalesRepID;
      }
    }

    public static DataTable _QuickBooksSettingsDT
    {
      get
      {
        using (DBConnect db = new DBConnect("DefaultConnection"))
          return Data.Get_Data_By_SQL(db, "select * from \"ellatra-business-store-management-product-v1-016.QBSettings_TBL\"", 0, 0);
      }
    }

    public static string _QuickBooksConnectString
    {
      get
      {
        // Arguments are passed in the order company file, password, username, so they fill
        // placeholders 0, 1 and 2 of QuickbooksConnectionStringFormat in that order.
        using (DBConnect db = new DBConnect("DefaultConnection"))
          return string.Format(Constants.QuickbooksConnectionStringFormat,
            SQL.GetValue(db, "SELECT QuickBooksCompaniesQBW FROM \"ellatra-business-store-management-product-v1-016.QBSettings_TBL\"", false),
            SQL.GetValue(db, "SELECT QBPassword FROM \"ellatra-business-store-management-product-v1-016.QBSettings_TBL\"", false),
            SQL.GetValue(db, "SELECT QBUsername FROM \"ellatra-business-store-management-product-v1-016.QBSettings_TBL\"", false));
      }
    }

    public static string _QuickBooksItem
    {
      get
      {
        using (DBConnect db = new DBConnect("DefaultConnection"))
          return SQL.GetValue(db, "SELECT QBItemName FROM \"ellatra-business-store-management-product-v1-016.QBSettings_TBL\"", false);
      }
    }

    public static string _QuickBooksTaxCodeID
    {
      get
      {
        using (DBConnect db = new DBConnect("DefaultConnection"))
          return SQL.GetValue(db, "SELECT QBTaxCodeID FROM \"ellatra-business-store-management-product-v1-016.QBSettings_TBL\"", false);
      }
    }

    public static string _QuickBooksTaxCodeName
    {
      get
      {
        using (DBConnect db = new DBConnect("DefaultConnection"))
          return SQL.GetValue(db, "SELECT QBTaxCodeID FROM \"ellatra-business-store-management-product-v1-016.QBSettings_TBL\"");
      }
    }

    public static string _QuickBooksSaleTaxItem
    {
      get
      {
        using (DBConnect db = new DBConnect("DefaultConnection"))
          return SQL.GetValue(db, "SELECT QBSaleTaxItem FROM \"ellatra-business-store-management-product-v1-016.QBSettings_TBL\"", false);
      }
    }

    public static int _QuickBooksCacheInterval
    {
      get
      {
        using (DBConnect db = new DBConnect("DefaultConnection"))
        {
          string retVal = SQL.GetValue(db, "SELECT QBCacheInterval FROM \"ellatra-business-store-management-product-v1-016.QBSettings_TBL\"");
          // A blank value reads as 0; "15" gives 15 through Parsing.ToInt.
          return (string.IsNullOrWhiteSpace(retVal)) ? 0 : Utility.Parsing.ToInt(retVal);
        }
      }
    }

    public static DateTime _QuickBooksLastCacheTime
    {
      get
      {
        using (DBConnect db = new DBConnect("DefaultConnection"))
        {
          string retVal = SQL.GetValue(db, "SELECT LastCacheTime FROM \"ellatra-business-store-management-product-v1-016.QBSettings_TBL\"");
          // A blank value reads as the current time, so an elapsed-time check against it comes out
          // near zero. Text that Convert.ToDateTime cannot parse throws FormatException.
          return (string.IsNullOrWhiteSpace(retVal)) ? DateTime.Now : System.Convert.ToDateTime(retVal);
        }
      }
    }

    public static string _QuickBooksSalesReceiptTemplate
    {
      get
      {
        using (DBConnect db = new DBConnect("DefaultConnection"))
          return SQL.GetValue(db, "SELECT QBSalesReceiptTemplate FROM \"ellatra-business-store-management-product-v1-016.QBSettings_TBL\"", false);
      }
    }

    public static string _QuickBooksInvoiceTemplate
    {
      get
      {
        using (DBConnect db = new DBConnect("DefaultConnection"))
          return SQL.GetValue(db, "SELECT QBInvoiceTemplate FROM \"ellatra-business-store-management-product-v1-016.QBSettings_TBL\"", false);
      }
    }

    public static string _QuickBooksSalesOrderTemplate
    {
      get
      {
        using (DBConnect db = new DBConnect("DefaultConnection"))
          return SQL.GetValue(db, "SELECT QBSalesOrderTemplate FROM \"ellatra-business-store-management-product-v1-016.QBSettings_TBL\"", false);
      }
    }

    public static string _QuickBooksPurchaseOrderTemplate
    {
      get
      {
        using (DBConnect db = new DBConnect("DefaultConnection"))
          return SQL.GetValue(db, "SELECT QBPurchaseOrderTemplate FROM \"ellatra-business-store-management-product-v1-016.QBSettings_TBL\"", false);
      }
    }

    public static bool _QuickBooksOnline
    {
      get
      {
        // Two lookups: QBONLINESWITCH holds SQL, the value it returns is run as SQL again, and
        // that second result is converted to bool.
        using (DBConnect db = new DBConnect("DefaultConnection"))
          return Utility.ExtensionMethods.ConvertToBool(SQL.GetValue(db, SQL.GetValue(db, AppSetting("QBONLINESWITCH"), false)));
      }
    }

    public static string _QBCacheDB
    {
      get
      {
        // Returns whatever the database's GetTempDir() function returns, as text.
        using (DBConnect db = new DBConnect("DefaultConnection"))
          return SQL.GetValue(db, "SELECT GetTempDir()");
      }
    }

    public static bool _TopazConnected
    {
      get
      {
        using (Topaz.SigPlusNET tsig = new Topaz.SigPlusNET())
        {
          try
          {
            // Only a TabletState of exactly 1 counts as connected; any exception from the device
            // object reads as false.
            return tsig.TabletState == 1;
          }
          catch
          {
            return false;
          }
          finally
          {
            // Runs on both paths after the state is read and before the using block disposes the
            // object.
            tsig.FilePath = AppSetting("IMGLOCATION");
          }
        }
      }
    }

    public static bool _TopazCapture
    {
      get
      {
        using (DBConnect db = new DBConnect("DefaultConnection"))
          return SQL.GetBoolean(db, "SELECT TopazCapture FROM \"ellatra-business-store-management-product-v1-016.SAC_Settings_TBL\"");
      }
    }

    public static string _UserName
    {
      get
      {
        // _user_id is an int, so the concatenated WHERE clause always ends in a number; 0 looks up
        // customer ID 0.
        using (DBConnect db = new DBConnect("DefaultConnection"))
          return SQL.GetValue(db, "SELECT ReallifeName FROM \"ellatra-business-store-management-product-v1-016.Customer_TBL\" WHERE ID = " + Global._user_id);
      }
    }

    public static bool _GunsmithEnabled
    {
      get { return Utility.ExtensionMethods.ConvertToBool(AppSetting("GUNSMITHENABLED")); }
    }

    public static bool _Gunsmith
    {
      get
      {
        using (DBConnect db = new DBConnect("DefaultConnection"))
        {
          _GunsmithValue = true;
          // The whole settings row is fetched as one '*'-separated string, and the checks below
          // index into it by position.
          string[] tokens = SQL.GetValue(db, "SELECT * FROM \"ellatra-business-store-management-product-v1-016.SAC_Settings_TBL\"", string.Empty, true).Split('*');
          if (Utility.ExtensionMethods.ConvertToBool(AppSetting("ISGUNSMITH")))
          {
            // The nested checks run only when ISGUNSMITH is true and the row splits into exactly
            // 23 tokens.
            if (tokens.Length == 23)
            {
              // Token 22 is compared against today's date encrypted in SQLDateFormat.
              if ((TimeEncryptionForComparison(tokens[22], Encrypt(Date.Now.ToString(ServiceConstants.SQLDateFormat)))))
              {
                // Token 21 decrypted with GunHashKey is compared to MachineID. Failing that, the
                // current date is compared with token 11 decrypted as a date, which throws if it
                // does not parse as one.
                if (Decrypt(tokens[21], GunHashKey) == MachineID)
                  _GunsmithValue = true;
                else if (System.Convert.ToDateTime(Date.Now) < System.Convert.ToDateTime(Decrypt(tokens[11], GunHashKey)))
                  _GunsmithValue = true;
              }
            }
          }
        }
        return _GunsmithValue;
      }
      set
      {
        _GunsmithValue = value;
      }
    }

    public static bool _UseDocumentsDB
    {
      get
      {
        using (DBConnect dbconnect = new DBConnect("DefaultConnection"))
          return SQL.GetBoolean(dbconnect,
                                                        "select UseDocumentsDB from \"ellatra-business-store-management-product-v1-016.SAC_Settings_TBL\"");
      }
    }

    /// <summary>
    /// A per-install switch from app settings, separate from the database flag read by
    /// _UseDocumentsDB.
    /// </summary>
    public static bool _DocumentsDBEnabled
    {
      get { return Utility.ExtensionMethods.ConvertToBool(AppSetting("DOCUMENTSDBENABLED")); }
    }

    public static bool _UseConsignment
    {
      get
      {
        using (DBConnect dbconnect = new DBConnect("DefaultConnection"))
          return SQL.GetBoolean(dbconnect,
                                                        "select UseConsignment from \"ellatra-business-store-management-product-v1-016.SAC_Settings_TBL\"");
      }
    }

    public static bool _Chrome
    {
      get
      {
        // Opened read-only under LocalMachine; it is null when the App Paths entry is absent,
        // which makes the result false.
        var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\App Paths\\chrome.exe");
        try
        {
          if (key != null)
            return key.GetValue("") != null;
        }
        finally
        {
          if (key != null)
            key.Close();
        }

        return false;
      }
    }

    public static bool _ManufacturingType
    {
      get
      {
        // The ManufacturingType column (queried with "GunSync" as the second argument) yields SQL
        // text, that text is run again, and its result is converted to bool.
        using (DBConnect dbconnect = new DBConnect("DefaultConnection"))
          return Utility.ExtensionMethods.ConvertToBool(SQL.GetValue(dbconnect, 
                                             SQL.GetValue(dbconnect, 
                                                          "select ManufacturingType from \"ellatra-business-store-management-product-v1-016.SAC_Settings_TBL\"", 
                                                          "GunSync", false)));
      }
      set
      {
        _ManufacturingTypeValue = value;
      }
    }
  }
}

/*
 * Builds one date-ordered history table for a single serial number by querying several receipt,
 * transfer and service-record sources and merging their rows. The constructor does all the work:
 * it runs the pre-bound queries on one connection, and runs the A4 queries on a second connection
 * only when PersonalFirearms_BL reports the feature enabled. It then merges every non-null result
 * into trackerDT. Each trust-transfer table has its transaction_serial_no cells rewritten by
 * per-row lookups just before it is merged, so the edits are carried into the merged copy. Callers
 * read the result from the public trackerDT field.
 */
using System;
using System.Data;
using System.Linq;

using TelvoLio.Core;
using TelvoLio.Utility;

namespace TelvoLio.EllavanReports.Classes;

public class Tracker : IDisposable
{
    #region Properties

    /// <summary>
    /// Starts empty with no columns; each Merge adds the columns of the incoming table, and
    /// updateTable finally replaces this instance with a sorted copy.
    /// </summary>
    public DataTable trackerDT = new();

    #endregion Properties

    #region Fields

    private bool _disposedValue;
    /// <summary>
    /// The three A4 tables stay null unless the PersonalFirearms feature is enabled, which is how
    /// updateTable knows to skip them.
    /// </summary>
    private DataTable _a4_RxTable;
    private DataTable _a4_RxTransferTable_Trust;
    private DataTable _a4_ServiceRecordTable;
    private DataTable _orig_RxTable;
    private DataTable _rxTransferTable;

    private DataTable _rxTransferTable_Trust;
    /// <summary>
    /// Read from the SerialLength column of the first pre-bound receipt row; stays 0 when that
    /// query returns no rows.
    /// </summary>
    private int _serialLength;
    private DataTable _serviceRecordTable;
    private string cTrackedSerialNumber;

    #endregion Fields

    #region Constructors

    /// <summary>
    /// Querying, merging and sorting all run here, so trackerDT is complete once construction
    /// returns, and any exception from the database calls propagates out of the constructor.
    /// </summary>
    public Tracker(string SerialNumber)
    {
        cTrackedSerialNumber = SerialNumber;
        createTrackingTable();
    }

    #endregion Constructors

    #region Methods

    private void createTrackingTable()
    {
        //Get the various tables that we will use
        getExternalInfoTables();
        //If PersonalFirearm is on, get the information from that table
        if (PersonalFirearms_BL.PersonalFirearms_Enabled())
        {
            getPersonalFirearmInfoTables();
        }

        //Set the columns to be this tables, or add it to this table
        updateTable();
    }

    protected virtual void Dispose(bool disposing)
    {
        // The flag makes repeated Dispose calls no-ops; nothing is released here.
        if (!_disposedValue)
        {
            _disposedValue = true;
        }
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }

    private void getExternalInfoTables()
    {
        using DBConnect ip = new("Instance_PreBound");
        // All four queries in this method share one connection, which the using declaration closes
        // when the method returns.
        string? IPReportSqlString = DBFactory.GetReportPreBoundBaseSQL(DBFactory.EBaseSQLScope.IndFirearm);

        //Get all of the pre-2013 Box A Rx records
        _orig_RxTable = DBC.DBCommunications.SelectSerialNumber(ip, IPReportSqlString, 0, 10, cTrackedSerialNumber, "", "", false);

        if (_orig_RxTable.Rows.Count > 0)
        {
            _serialLength = Convert.ToInt32(_orig_RxTable.Rows[0]["SerialLength"]);
        }

        string TransferSQL = DBFactory.GetReportA3TransferRxSQL(DBFactory.EBaseSQLScope.IndFirearm);

        //Get all of the A3 Transfer records
        _rxTransferTable = DBC.DBCommunications.SelectSerialNumber(ip, TransferSQL, 0, 10, cTrackedSerialNumber, "", "", false);

        //Get all A3 Transfer records to a Port Trust
        TransferSQL = DBFactory.GetReportA3TransferTrustRxSQL(DBFactory.EBaseSQLScope.IndFirearm);
        _rxTransferTable_Trust = DBC.DBCommunications.SelectSerialNumber(ip, TransferSQL, 0, 10, cTrackedSerialNumber, "", "", false);

        //Get all A3 Service Record transfer orders
        TransferSQL = DBFactory.GetReportA3ServiseRecordSQL(DBFactory.EBaseSQLScope.IndFirearm);
        _serviceRecordTable = DBC.DBCommunications.SelectSerialNumber(ip, TransferSQL, 0, 10, cTrackedSerialNumber, "", "", false);
    }

    /// <summary>
    /// Gets information about the tracked firearm from the A4 receipts, service records and transfer orders
    /// </summary>
    private void getPersonalFirearmInfoTables()
    {
        using DBConnect a4 = new("Instance_A4_PreBound");

        //Get all of the A4 receipts
        _a4_RxTable = DBC.DBCommunications.SelectSerialNumber(a4, "spA4_PreBound_Serial_Search", 0, 10, cTrackedSerialNumber, "", "", false);

        //Get all A4 Service Record transfers
        _a4_ServiceRecordTable = DBC.DBCommunications.SelectSerialNumber(a4, "sp_A4ServRec", 0, 10, cTrackedSerialNumber, "", "", false);

        //Get all A4 Transfer records to a Trust
        _a4_RxTransferTable_Trust = DBC.DBCommunications.SelectSerialNumber(a4, "spA4RxTransferOut", 0, 10, cTrackedSerialNumber, "", "", false);
    }

    private void updateTable()
    {
        if (_orig_RxTable != null)
        {
            // Merge appends rows, or combines rows whose primary keys match when the tables define
            // keys, and adds any columns trackerDT lacks.
            trackerDT.Merge(_orig_RxTable);
        }

        if (_rxTransferTable != null)
        {
            trackerDT.Merge(_rxTransferTable);
        }

        if (_rxTransferTable_Trust != null)
        {
            // The trust serial must be written before merging, because Merge copies the rows and
            // later edits to _rxTransferTable_Trust would not reach trackerDT.
            TransferTrustSecondCheck("Instance_PreBound");
            trackerDT.Merge(_rxTransferTable_Trust);
        }

        if (_serviceRecordTable != null)
        {
            trackerDT.Merge(_serviceRecordTable);
        }

        if (_a4_RxTable != null)
        {
            trackerDT.Merge(_a4_RxTable);
        }

        if (_a4_ServiceRecordTable != null)
        {
            trackerDT.Merge(_a4_ServiceRecordTable);
        }

        if (_a4_RxTransferTable_Trust != null)
        {
            TransferTrustSecondCheck("Instance_A4_PreBound");
            trackerDT.Merge(_a4_RxTransferTable_Trust);
        }

        DataView reportView = trackerDT.DefaultView;
        // Rows from all sources are interleaved by OrderDate; ToTable then builds a new table in
        // that order and replaces trackerDT.
        reportView.Sort = "OrderDate";
        trackerDT = reportView.ToTable();
    }

    /// <summary>
    /// Looks up the Trust side of each transfer to Trust and writes its serial number into the transfer row
    /// </summary>
    /// <param name="source">DB Location</param>
    private void TransferTrustSecondCheck(string source)
    {
        if (source == "Instance_PreBound")
        {
            // Each row opens its own connection, which the finally block disposes even when the
            // lookup or the conversions throw.
            foreach (DataRow order in _rxTransferTable_Trust.Rows)
            {
                DBConnect Trust = new(source);
                try
                {
                    string TrustSql = DBFactory.GetReportTransferTrustSQL(DBFactory.EBaseSQLScope.IndFirearm);
                    // The row's A value goes where the serial searches pass 0, with an empty
                    // serial, so this lookup is keyed on that value rather than on the tracked
                    // serial.
                    DataTable found_table = DBC.DBCommunications.SelectSerialNumber(Trust, TrustSql,
                        Convert.ToInt32(order["A"])
                        , 10, ""
                        , "", "", false);

                    string trust_serial = TelvoLio.Utility.Encryption.Decrypt(found_table.Rows[0]["Serial_Number"].ToString());

                    // If decryption yields null or empty text, the stored Serial_Number value is
                    // used as it is.
                    if (string.IsNullOrEmpty(trust_serial))
                    {
                        trust_serial = found_table.Rows[0]["Serial_Number"].ToString();
                    }

                    DataRow rx_row = order;
                    string colName = "transaction_serial_no";
                    string rowString = "Rx Serial # (Trust)";
                    string cellString = trust_serial;
                    DateTime DT = Convert.ToDateTime(found_table.Rows[0]["FormID"].ToString());
                    rx_row[colName] = string.Format(rowString, cellString, DT.ToString(""), found_table.Rows[0]["Transferee"].ToString());
                    // Accepting changes resets the edited rows to Unchanged, so they merge into
                    // trackerDT as unmodified rows.
                    _rxTransferTable_Trust.AcceptChanges();
                }
                finally
                {
                    Trust.Dispose();
                }
            }
        }
        else
        {
            // The A4 branch takes Serial_Number as stored, without the decryption step used for
            // pre-bound rows.
            foreach (DataRow order in _a4_RxTransferTable_Trust.Rows)
            {
                DBConnect Trust = new(source);
                try
                {
                    string TrustSql = DBFactory.GetReportTransferTrustSQL(DBFactory.EBaseSQLScope.IndFirearm);
                    DataTable found_table = DBC.DBCommunications.SelectSerialNumber(Trust, TrustSql,
                        Convert.ToInt32(order["A"])
                        , 10, ""
                        , "", "", false);

                    DataRow rx_row = order;
                    string colName = "transaction_serial_no";
                    string rowString = "Rx Serial # (Trust)";
                    string cellString = found_table.Rows[0]["Serial_Number"].ToString();
                    DateTime DT = Convert.ToDateTime(found_table.Rows[0]["FormID"].ToString());
                    rx_row[colName] = string.Format(rowString, cellString, DT.ToString(""), found_table.Rows[0]["Transferee"].ToString());
                    _a4_RxTransferTable_Trust.AcceptChanges();
                }
                finally
                {
                    Trust.Dispose();
                }
            }
        }
    }

    #endregion Methods
}

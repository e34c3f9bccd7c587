using System;
using System.Data;
using System.Data.SqlClient;

namespace TelvoLio
{
    /// <summary>
    /// Statements of the disposition windows (FFLDispose, PCDispose, GunsmithReturn/GSReturn, Manual4473), written
    /// from their callers. A disposition record (DispositionRecord) holds the firearms put on it (DispositionItems);
    /// the windows' history and audit lines go to TransactionHistory, the gunsmith returns' transactions to
    /// DispositionTransactions, their scraps to scraps, the dispose screen's bookings to Bookings.
    /// </summary>
    public partial class DBConnect
    {
        /// <summary>
        /// A history line (PCDispose: "Booking Updated - Dispose Screen" with the customer number; GSReturn: the transfer
        /// line with the firearm's cell and the reference): the text, the flag, two numbers, two references and the user.
        /// </summary>
        public void AddBookingHistory(string para_string_1, bool para_bool_1, int para_int_1, int para_int_2, string para_string_2, string para_string_3, int para_int_3)
        {
            NonQueryWith("INSERT INTO TransactionHistory (Action, Flag, ItemID, ItemValue, Reference, Reference2, UserID, Created) VALUES (@action, @flag, @item, @value, @reference, @reference2, @user, GETDATE())",
                "@action", para_string_1, "@flag", para_bool_1, "@item", para_int_1, "@value", para_int_2, "@reference", para_string_2, "@reference2", para_string_3, "@user", para_int_3);
        }

        /// <summary>
        /// The scrap record of a gunsmith item (GSReturn: "Item Scrapped", the item's id, a quantity, "Scrapped", the reason
        /// and the replacement's serial number, empty when there is none), dated now.
        /// </summary>
        public void CreateQuery(string para_string_1, int para_int_1, int para_int_2, string para_string_2, string para_string_3, string para_string_4)
        {
            NonQueryWith("INSERT INTO scraps (FID, Qty, Comments, Type, Reason, ReplacementSerial, DispoDate) VALUES (@item, @qty, @comments, @type, @reason, @serial, GETDATE())",
                "@item", para_int_1, "@qty", para_int_2, "@comments", para_string_1, "@type", para_string_2, "@reason", para_string_3, "@serial", para_string_4);
        }

        /// <summary>
        /// Queues a firearm of the disposition list for the ATF import (DEAQueueMasterList): its manufacturer, serial number,
        /// manufacture date and description, those of the four the row holds. True when queued.
        /// </summary>
        public bool DEAQueueATFImport(DataRow para_row_1)
        {
            string[] columns = { "Manufacturer", "SerialNo", "ManufactureDate", "Description" };
            System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<object> pairs = new System.Collections.Generic.List<object>();
            foreach (string column in columns)
            {
                if (para_row_1.Table.Columns.Contains(column))
                {
                    names.Add(column);
                    pairs.Add("@" + column);
                    pairs.Add(Convert.ToString(para_row_1[column]));
                }
            }
            if (names.Count == 0)
            {
                return false;
            }
            return NonQueryWith("INSERT INTO DEAQueueMasterList (" + string.Join(", ", names) + ") VALUES (@" + string.Join(", @", names) + ")", pairs.ToArray()) > 0;
        }

        /// <summary>Deletes a disposition record and the firearms put on it.</summary>
        public void DeleteDisposition(int para_int_1)
        {
            NonQueryWith("DELETE FROM DispositionItems WHERE DispositionID = @id; DELETE FROM DispositionRecord WHERE id = @id", "@id", para_int_1);
        }

        /// <summary>
        /// The status of the latest disposition record, made by the end of that day, that the firearm is on (the save checks
        /// it for the NFA pending status); empty when there is none.
        /// </summary>
        public string DispStatusXref(int para_int_1, DateTime para_date_1)
        {
            return Convert.ToString(ScalarWith("SELECT TOP 1 r.Status FROM DispositionItems i INNER JOIN DispositionRecord r ON r.id = i.DispositionID " +
                "WHERE i.FirearmID = @item AND r.Created < @until ORDER BY r.id DESC", "@item", para_int_1, "@until", para_date_1.Date.AddDays(1)));
        }

        /// <summary>
        /// A gunsmith return's transaction (GSReturn: date, reference, code, name, amount, remarks, status; GunsmithReturn's
        /// replacement: the returned firearm's holder, customer, type, inventory and book ids and model), for the firearm and
        /// the user.
        /// </summary>
        public void DispositionTransaction(string para_string_1, string para_string_2, string para_string_3, string para_string_4, string para_string_5, string para_string_6, string para_string_7, int para_int_1, int para_int_2)
        {
            NonQueryWith("INSERT INTO DispositionTransactions (TransactionDate, Reference, Code, Name, Amount, Remarks, Status, FirearmID, UserID) VALUES (@date, @reference, @code, @name, @amount, @remarks, @status, @firearm, @user)",
                "@date", Convert.ToDateTime(para_string_1), "@reference", para_string_2, "@code", para_string_3, "@name", para_string_4, "@amount", para_string_5,
                "@remarks", para_string_6, "@status", para_string_7, "@firearm", para_int_1, "@user", para_int_2);
        }

        /// <summary>A setting of a section (as WriteKeyValue stores it); the default is stored and returned when it has none.</summary>
        public string GetOneSetting(string para_string_1, string para_string_2, bool para_bool_1)
        {
            return GetSetting(para_string_1 + "." + para_string_2, para_bool_1.ToString(), true);
        }

        /// <summary>The user's setting of that name (FFLDispose's switches).</summary>
        public string GetSQLResults(int para_int_1, string para_string_1)
        {
            return GetUserSetting(para_int_1, para_string_1);
        }

        /// <summary>True when the manufacturer stands on the ignored manufacturers list.</summary>
        public bool IgnoredManufacturers(string para_string_1)
        {
            return Convert.ToInt32(ScalarWith("SELECT COUNT(*) FROM IgnoredManufacturers WHERE Manufacturer = @name", "@name", para_string_1)) > 0;
        }

        /// <summary>
        /// True when the vendor's FFL expiry date has passed. A vendor without an expiry date counts as not expired; the
        /// flag the caller passes is not known from it and is not used.
        /// </summary>
        public bool IsFFLExpired(int para_int_1, bool para_bool_1)
        {
            object expires = ScalarWith("SELECT ExpireDate FROM Vendor WHERE VendorID = @id", "@id", para_int_1);
            return expires != null && Convert.ToDateTime(expires) < DateTime.Today;
        }

        /// <summary>A line of the item's history (PCDispose: "UPDATE" for the booking; GSReturn's stock line): text, item, note, flag.</summary>
        public void RecordDispositionCode(string para_string_1, int para_int_1, string para_string_2, bool para_bool_1)
        {
            NonQueryWith("INSERT INTO TransactionHistory (Action, ItemID, Notes, Flag, Created) VALUES (@action, @item, @notes, @flag, GETDATE())",
                "@action", para_string_1, "@item", para_int_1, "@notes", para_string_2, "@flag", para_bool_1);
        }

        /// <summary>Removes a booking; true when it was there.</summary>
        public bool RemoveBooking(int para_int_1)
        {
            return NonQueryWith("DELETE FROM Bookings WHERE importkey = @key", "@key", para_int_1) > 0;
        }

        /// <summary>
        /// Takes the firearm off the disposition records still open (neither closed nor complete); true when it was on one.
        /// </summary>
        public bool RemoveDisposition(int para_int_1)
        {
            return NonQueryWith("DELETE FROM DispositionItems WHERE FirearmID = @item AND DispositionID IN (SELECT id FROM DispositionRecord WHERE Closed IS NULL AND Completed IS NULL)",
                "@item", para_int_1) > 0;
        }

        /// <summary>Puts a firearm on a disposition record with its quantity.</summary>
        public void SaveDispositionItem(int para_int_1, int para_int_2, int para_int_3)
        {
            AddDispositionItem(para_int_1, para_int_2, para_int_3);
        }

        /// <summary>The same statement (PageSaver); true when the firearm was put on the record.</summary>
        internal bool AddDispositionItem(int dispositionId, int firearmId, int quantity)
        {
            return NonQueryWith("INSERT INTO DispositionItems (DispositionID, FirearmID, Quantity) VALUES (@record, @item, @qty)",
                "@record", dispositionId, "@item", firearmId, "@qty", quantity) > 0;
        }

        /// <summary>
        /// A new disposition record (the gunsmith return's record: reference, code, amount, remarks and status) dated now;
        /// returns its id, 0 when it was not stored.
        /// </summary>
        public int CreateDisposition(string reference, string code, string amount, string remarks, string status)
        {
            return Convert.ToInt32(ScalarWith("INSERT INTO DispositionRecord (Reference, Code, Amount, Remarks, Status, Created) VALUES (@reference, @code, @amount, @remarks, @status, GETDATE()); SELECT CAST(SCOPE_IDENTITY() AS int)",
                "@reference", reference, "@code", code, "@amount", amount, "@remarks", remarks, "@status", status) ?? 0);
        }

        /// <summary>Closes a disposition record (some of its firearms were transferred): status Closed, dated now.</summary>
        public void SpDispositionClose(int para_int_1)
        {
            NonQueryWith("UPDATE DispositionRecord SET Status = 'Closed', Closed = GETDATE() WHERE id = @id", "@id", para_int_1);
        }

        /// <summary>Completes a disposition record: status Complete, dated now.</summary>
        public void SpDispositionComplete(int para_int_1)
        {
            NonQueryWith("UPDATE DispositionRecord SET Status = 'Complete', Completed = GETDATE() WHERE id = @id", "@id", para_int_1);
        }

        /// <summary>A note line of the item's history (the same line RecordDispositionCode writes).</summary>
        public void SpGunShowAppendNotes(string para_string_1, int para_int_1, string para_string_2, bool para_bool_1)
        {
            RecordDispositionCode(para_string_1, para_int_1, para_string_2, para_bool_1);
        }

        /// <summary>
        /// The history line of a disposition save (FFLDispose: its type, the first item, a number, the notes, the item codes
        /// transferred, the date as shown and the title).
        /// </summary>
        public void SpHistoryAdd(string para_string_1, int para_int_1, int para_int_2, string para_string_2, string para_string_3, string para_string_4, string para_string_5)
        {
            NonQueryWith("INSERT INTO TransactionHistory (Action, ItemID, ItemValue, Notes, Reference, Reference2, Title, Created) VALUES (@action, @item, @value, @notes, @reference, @reference2, @title, GETDATE())",
                "@action", para_string_1, "@item", para_int_1, "@value", para_int_2, "@notes", para_string_2, "@reference", para_string_3, "@reference2", para_string_4, "@title", para_string_5);
        }

        /// <summary>Marks a disposition record as waiting for the NFA transfer's answer (status NFA Pending).</summary>
        public void SpNfaDispositionCreate(int para_int_1)
        {
            NonQueryWith("UPDATE DispositionRecord SET Status = 'NFA Pending' WHERE id = @id", "@id", para_int_1);
        }

        /// <summary>
        /// Records the firearm's transfer to the vendor in the book (FFLDispose: date, vendor name, its FFL number, the item,
        /// the vendor's name as shown, street, second street line, "City, ST zip" line, phone, the transfer mode): the
        /// firearm's disposition date, name, FFL number, streets, city line and type. The name and phone boxes have no
        /// column and are not stored. True when the firearm was there.
        /// </summary>
        public bool SpTransferInCreate(DateTime para_date_1, string para_string_1, string para_string_2, int para_int_1, string para_string_3, string para_string_4, string para_string_5, string para_string_6, string para_string_7, int para_int_2)
        {
            return NonQueryWith("UPDATE firearms SET dispositiondate = @date, dispositionname = @name, dispositionffl = @ffl, dispositionstreet1 = @street1, " +
                "dispositionstreet2 = @street2, dispositioncity = @city, dispositiontype = @mode WHERE id = @item",
                "@date", para_date_1, "@name", para_string_1, "@ffl", para_string_2, "@street1", para_string_4, "@street2", para_string_5,
                "@city", para_string_6, "@mode", para_int_2.ToString(), "@item", para_int_1) > 0;
        }

        /// <summary>A history line of an item (the same line AddBookingHistory writes).</summary>
        public void SpWmsItemAdd(string para_string_1, bool para_bool_1, int para_int_1, int para_int_2, string para_string_2, string para_string_3, int para_int_3)
        {
            AddBookingHistory(para_string_1, para_bool_1, para_int_1, para_int_2, para_string_2, para_string_3, para_int_3);
        }

        /// <summary>Stores the vendor's corrected FFL number.</summary>
        public void UpdateStoreFFLNumber(int para_int_1, string para_string_1)
        {
            NonQueryWith("UPDATE Vendor SET FFLNumber = @ffl WHERE VendorID = @id", "@ffl", para_string_1, "@id", para_int_1);
        }

        /// <summary>The gunsmith return's transaction of GSReturn (the same record DispositionTransaction writes).</summary>
        public void dSetMovement(string para_string_1, string para_string_2, string para_string_3, string para_string_4, string para_string_5, string para_string_6, string para_string_7, int para_int_1, int para_int_2)
        {
            DispositionTransaction(para_string_1, para_string_2, para_string_3, para_string_4, para_string_5, para_string_6, para_string_7, para_int_1, para_int_2);
        }

        /// <summary>
        /// Dates the booking's status to the day when its status date is not later (none counts as earlier); returns how
        /// many bookings were dated, as text ("0" when the booking is not there or is dated later).
        /// </summary>
        public string UpdateBookingStatusIfOlderThanToday(int para_int_1, DateTime para_date_1)
        {
            return NonQueryWith("UPDATE Bookings SET StatusDate = @date WHERE importkey = @key AND (StatusDate IS NULL OR StatusDate <= @date)",
                "@date", para_date_1, "@key", para_int_1).ToString();
        }

        /// <summary>
        /// Saves the booking's details (PCDispose: the day, the search text, the booking, title, name, category, status,
        /// notes and the user's level) when its status date is not later than the day; true when saved.
        /// </summary>
        public bool UpdateBookingStatusIfOlderThanToday(DateTime para_date_1, string para_string_1, int para_int_1, string para_string_2, string para_string_3, string para_string_4, string para_string_5, string para_string_6, int para_int_2)
        {
            return NonQueryWith("UPDATE Bookings SET StatusDate = @date, Description = @text, Title = @title, Name = @name, Category = @category, Status = @status, Notes = @notes, UserLevel = @level " +
                "WHERE importkey = @key AND (StatusDate IS NULL OR StatusDate <= @date)",
                "@date", para_date_1, "@text", para_string_1, "@key", para_int_1, "@title", para_string_2, "@name", para_string_3, "@category", para_string_4,
                "@status", para_string_5, "@notes", para_string_6, "@level", para_int_2) > 0;
        }

        /// <summary>
        /// Records the disposition of a manual name or surname entry (Manual4473: the day, the name as reported, street,
        /// second street line, city, state, zip, the acquisition record, the transaction number and the entry type) on the
        /// book's firearm of that acquisition record. True when the firearm was there.
        /// </summary>
        public bool SaveManualDisposition(string para_string_1, string para_string_2, object para_value_1, object para_value_2, object para_value_3, object para_value_4, object para_value_5, object para_value_6, object para_value_7, object para_value_8)
        {
            return DisposeFromManualEntry(para_string_1, para_string_2, para_value_1, para_value_2, para_value_3, para_value_4, para_value_5, para_value_6, para_value_7, para_value_8);
        }

        private bool DisposeFromManualEntry(string date, string name, object street, object street2, object city, object state, object zip, object firearmId, object number, object type)
        {
            return NonQueryWith("UPDATE firearms SET dispositiondate = @date, dispositionname = @name, dispositionstreet1 = @street1, dispositionstreet2 = @street2, " +
                "dispositioncity = @city, dispositionstate = @state, dispositionzip = @zip, dispositionnumber = @number, dispositiontype = @type WHERE id = @id",
                "@date", Convert.ToDateTime(date), "@name", name, "@street1", street, "@street2", street2, "@city", city, "@state", state, "@zip", zip,
                "@number", Convert.ToString(number), "@type", Convert.ToString(type), "@id", Convert.ToInt32(firearmId)) > 0;
        }

        /// <summary>Runs a statement with the named values (name, value, name, value, ...); returns the rows changed, 0 on failure (logged).</summary>
        private int NonQueryWith(string sql, params object[] namesAndValues)
        {
            return OnConnection(0, () => CommandWith(sql, namesAndValues).ExecuteNonQuery());
        }

        /// <summary>The first value a statement with the named values returns; null when none or on failure (logged).</summary>
        private object ScalarWith(string sql, params object[] namesAndValues)
        {
            return OnConnection(null, () =>
            {
                object value = CommandWith(sql, namesAndValues).ExecuteScalar();
                return value == DBNull.Value ? null : value;
            });
        }

        /// <summary>
        /// Runs the work on the opened connection and closes it after; the fallback when the connection does not open
        /// or the work fails (the error is logged).
        /// </summary>
        private T OnConnection<T>(T fallback, Func<T> work)
        {
            if (!TryOpen())
            {
                return fallback;
            }
            try
            {
                return work();
            }
            catch (Exception ex)
            {
                Log.add(ex.ToString(), "DBConnect", 0);
                return fallback;
            }
            finally
            {
                CloseConnection();
            }
        }

        private SqlCommand CommandWith(string sql, object[] namesAndValues)
        {
            SqlCommand command = new SqlCommand(sql, connection);
            for (int i = 0; i + 1 < namesAndValues.Length; i += 2)
            {
                command.Parameters.AddWithValue((string)namesAndValues[i], namesAndValues[i + 1] ?? DBNull.Value);
            }
            return command;
        }
    }
}

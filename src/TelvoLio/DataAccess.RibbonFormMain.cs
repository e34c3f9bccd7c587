using System;
using System.Data;
using Dapper;
using TelvoLio.License;

namespace TelvoLio
{
    /// <summary>
    /// Reads and writes of the main window's start and licence checks (written from their callers in
    /// src/TelvoLio/Core/UI): day numbers, record counts, machine settings and the session audit entry.
    /// </summary>
    public partial class DataAccess
    {
        /// <summary>Today as a day number (days since 1 January 1900), as the licence expiry is counted.</summary>
        public int ToDay
        {
            get { return License.Subscription.DayNumber(DateTime.Today); }
        }

        public int ServerDay
        {
            get { return ToDay; }
        }

        /// <summary>Today in UTC as a day number.</summary>
        public int UTCDateTime
        {
            get { return License.Subscription.DayNumber(DateTime.UtcNow); }
        }

        /// <summary>Whether the stored subscription is an evaluation.</summary>
        public bool IsTrial
        {
            get
            {
                using (Subscription subscription = new Subscription())
                    return subscription.IsTrial;
            }
        }

        /// <summary>The main window's configuration for the session.</summary>
        public TelvoLio.Core.UI.ApplicationConfiguration ApplicationConfiguration
        {
            get { return TelvoLio.Core.UI.ApplicationConfiguration.Instance; }
        }

        /// <summary>The number of program users.</summary>
        public int CountUserRecords()
        {
            using (IDbConnection cnn = OpenConnection())
                return cnn.ExecuteScalar<int>("SELECT COUNT(*) FROM users");
        }

        /// <summary>The number of dealer (store) records.</summary>
        public int CountDealerRecords()
        {
            using (IDbConnection cnn = OpenConnection())
                return cnn.ExecuteScalar<int>("SELECT COUNT(*) FROM Store");
        }

        /// <summary>Whether a subscription record is stored.</summary>
        public bool HasLicenseRecord()
        {
            using (IDbConnection cnn = OpenConnection())
                return cnn.ExecuteScalar<int>("SELECT COUNT(*) FROM SubscriptionDetail") > 0;
        }

        /// <summary>Clears the program version the store record holds, so the next start records it again.</summary>
        public void ResetAppVersion()
        {
            using (IDbConnection cnn = OpenConnection())
                cnn.Execute("UPDATE Store SET AppVersion = NULL");
        }

        /// <summary>A machine's setting, stored with the default when missing and insert is set (GetMachineSetting).</summary>
        public string GetSetting(string machineId, string setting, string defaultValue, bool insert)
        {
            return GetMachineSetting(machineId, setting, defaultValue, insert);
        }

        /// <summary>A machine's setting (GetMachineSetting).</summary>
        public string ReadSetting(string machineId, string setting)
        {
            return GetMachineSetting(machineId, setting);
        }

        /// <summary>Stores a machine's setting: updates it, or adds it when the machine has none of that name.</summary>
        public void SaveSetting(string machineId, string setting, string value)
        {
            if (string.IsNullOrEmpty(GetMachineSetting(machineId, setting)))
                InsertMachineSetting(machineId, setting, value);
            else
                UpdateMachineSetting(machineId, setting, value);
        }

        /// <summary>
        /// Records an event of a workstation (the session start) in the system events and returns the session's
        /// number: the count of events recorded so far. The user, texts and flag the callers pass are not stored.
        /// </summary>
        public int AddAuditEntry(string action, string workstation, int userId, string text1, string text2, string text3, bool flag)
        {
            using (IDbConnection cnn = OpenConnection())
            {
                cnn.Execute("INSERT INTO systemevent (event_time, machine_id) VALUES (@time, @machine)", new { time = DateTime.Now, machine = workstation });
                return cnn.ExecuteScalar<int>("SELECT COUNT(*) FROM systemevent");
            }
        }
    }
}

using System;

namespace TelvoLio.Utility
{
    /// <summary>
    /// Shared helpers Global uses through `using static` (written from its callers): application settings and the
    /// gunsmith licence token checks. The licence cipher, its key and the token comparison are not shipped; those
    /// calls say so plainly, so nothing passes the check.
    /// </summary>
    public static class CommonFunctions
    {
        /// <summary>An application setting's value (the Name/Value rows of AppSetting, DBConnect.GetSetting).</summary>
        public static string AppSetting(string name)
        {
            using (DBConnect db = new DBConnect("DefaultConnection"))
            {
                return db.GetSetting(name);
            }
        }

        /// <summary>This machine's id (Global._machine_id).</summary>
        public static string MachineID
        {
            get { return Global._machine_id; }
        }

        /// <summary>The key of the gunsmith licence tokens.</summary>
        public static string GunHashKey
        {
            get { throw new NotSupportedException("CommonFunctions.GunHashKey is not shipped"); }
        }

        /// <summary>Encrypts text with the licence token cipher.</summary>
        public static string Encrypt(string plainText)
        {
            throw new NotSupportedException("CommonFunctions.Encrypt (licence token cipher) is not shipped");
        }

        /// <summary>Decrypts a licence token with the given key.</summary>
        public static string Decrypt(string cipherText, string key)
        {
            return TelvoLio.Core.Cryptography.Decrypt(cipherText, key);
        }

        /// <summary>Compares a stored encrypted time token with an encrypted time.</summary>
        public static bool TimeEncryptionForComparison(string storedToken, string encryptedNow)
        {
            throw new NotSupportedException("CommonFunctions.TimeEncryptionForComparison is not shipped");
        }

        /// <summary>The manufacturing edition of this installation: Custom when the settings name the custom type (Global._ManufacturingType).</summary>
        public static TelvoLio.Utility.ManufacturingType ManufacturingType()
        {
            return Global._ManufacturingType ? TelvoLio.Utility.ManufacturingType.Custom : TelvoLio.Utility.ManufacturingType.Standard;
        }

        /// <summary>Whether this installation has manufacturing (Global._Manufacturing).</summary>
        public static bool IsManufacturer()
        {
            return Global._Manufacturing;
        }

        /// <summary>True when a network connection is up.</summary>
        public static bool IsOnline()
        {
            return System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable();
        }

        /// <summary>Stores a setting of this installation's database (DBConnect.SaveSetting, under a section when one is given).</summary>
        public static bool SetLocalSetting(DBConnect connection, string name, string value, string section)
        {
            return connection.SaveSetting(name, value, section);
        }

        /// <summary>Writes a table's rows to the database table of its name (DBConnect.SqlUpdateDataTable).</summary>
        public static bool UpdateTable(DBConnect connection, System.Data.DataTable table)
        {
            return connection.SqlUpdateDataTable(table);
        }

        /// <summary>Whether the news the main window last read holds unread messages.</summary>
        public static bool HasUnreadMessages { get; set; }

        /// <summary>The signed-in user's settings.</summary>
        public static UserSettingValues UserSettings
        {
            get { return new UserSettingValues(Global._user_id); }
        }

        /// <summary>A user's news settings, read from the user settings (DataAccess.GetUserSetting).</summary>
        public class UserSettingValues
        {
            private readonly int userId;

            public UserSettingValues(int userId)
            {
                this.userId = userId;
            }

            /// <summary>Whether the user checks for news (setting CheckForUpdates, "False" when not set).</summary>
            public bool CheckForUpdates
            {
                get
                {
                    bool value;
                    using (DataAccess dataAccess = new DataAccess())
                        return bool.TryParse(dataAccess.GetUserSetting(userId, "CheckForUpdates", "False"), out value) && value;
                }
            }

            /// <summary>Minutes between news checks (setting NewsCheckMinutes, 0 when not set).</summary>
            public int NewsCheckMinutes
            {
                get
                {
                    int value;
                    using (DataAccess dataAccess = new DataAccess())
                        return int.TryParse(dataAccess.GetUserSetting(userId, "NewsCheckMinutes", "0"), out value) ? value : 0;
                }
            }
        }

        /// <summary>The current date and time (Date.Now).</summary>
        public static class Date
        {
            public static DateTime Now
            {
                get { return DateTime.Now; }
            }
        }
    }

    /// <summary>The manufacturing editions (CommonFunctions.ManufacturingType).</summary>
    public enum ManufacturingType
    {
        Standard,
        Custom
    }
}

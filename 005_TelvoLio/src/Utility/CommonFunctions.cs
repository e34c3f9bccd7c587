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

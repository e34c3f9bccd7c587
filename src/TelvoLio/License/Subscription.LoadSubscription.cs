/*
 * Keeps a subscription record in a key/value store reached through UIUtility's GetValue and
 * SetKey, encrypted with Rijndael in CBC mode under a key derived from fixed strings. The
 * constructor runs LoadSubscription. It reads the encrypted code record, creating and storing a
 * fresh one dated 30 days ahead when none exists. It also reads the auto flag under "TelvoLioDC"
 * and an optional eleven-field billing record, then fills ID, user, user count, expiry date and
 * email from the code record and derives days remaining and the expired and evaluation flags.
 * MakeRegisteredSubscription goes the other way, writing the properties to a database table
 * through SQLServerManager and re-encrypting both records into the store. Encrypt and Decrypt are
 * the shared codec, so both records must keep the field order and separators LoadSubscription
 * splits on.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;
using System.Security.Cryptography;
using TelvoLio.Utility;

namespace TelvoLio.License
{
    /// <summary>
    /// Holds one subscription's licence and billing fields; every instance loads its state from the
    /// store as soon as it is constructed.
    /// </summary>
    public class Subscription : IDisposable
    {
        #region Private variables
        private bool disposed = false;
        private int subscriptionID = 0;
        private int subscriptionTerm = 0;
        private bool subscriptionAuto = false;
        private bool isExpired = false;
        private bool isEvaluation = false;
        private bool licenseAvailable = false;
        /// <summary>
        /// Filled from the third field of the decrypted code record; a non-numeric field makes
        /// Convert.ToInt32 throw out of the constructor.
        /// </summary>
        private int licensedUserCount;
        /// <summary>
        /// Whole days until the expiry date, truncated by TimeSpan.Days, so the value can be zero
        /// or negative.
        /// </summary>
        private int licensedDaysRemaining;
        /// <summary>
        /// The one store behind every GetValue and SetKey call in this class, for the code record,
        /// the billing record and the "TelvoLioDC" flag alike.
        /// </summary>
        private UIUtility objUIUtility = new UIUtility(SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("dfb93c05d081e7c63d13b19fb2ca8556d849318b5c8d2a6fbf2352c0d49c6560"));
        private SQLServerManager objSQLServerManager = new SQLServerManager();
        /// <summary>
        /// passPhrase and salt feed Rfc2898DeriveBytes in both Encrypt and Decrypt to give the
        /// 32-byte key, and initVector's ASCII bytes are the CBC IV, so it must yield 16 bytes;
        /// changing any of the three makes every record already in the store unreadable.
        /// </summary>
        private readonly string salt = SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("c1cbaa43de35911cb2a32d80b1b2f4f189f2a043f7183b7380f10c4d9359831a");
        private readonly string initVector = SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("e81b3a8f1e4e8c3589e032d07a51eae2");
        private readonly string passPhrase = SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("6ce08912e0a94d8d42a7cb338819a385");
        private string subscriptionAmount = string.Empty;
        private string subscriptionOrder = string.Empty;
        private string subscriptionYear = string.Empty;
        private string subscriptionMonth = string.Empty;
        private string subscriptionCCV = string.Empty;
        private string subscriptionCC = string.Empty;
        private string subscriptionZip = string.Empty;
        private string subscriptionState = string.Empty;
        private string subscriptionCity = string.Empty;
        private string subscriptionAddress = string.Empty;
        private string subscriptionName = string.Empty;
        private string subscriptionCode = string.Empty;
        private string licensedUser = string.Empty;
        private string licensedEmail = string.Empty;
        /// <summary>
        /// Kept as the raw date text from the code record, so it is written back to the database
        /// and the store exactly as it was read.
        /// </summary>
        private string licenseValidTill = string.Empty;
        #endregion

        #region Public properties

        public int _SubscriptionID
        {
            get { return subscriptionID; }
            set { subscriptionID = value; }
        }

        public int _SubscriptionTerm
        {
            get { return subscriptionTerm; }
            set { subscriptionTerm = value; }
        }

        public bool _SubscriptionAuto
        {
            get { return subscriptionAuto; }
            set { subscriptionAuto = value; }
        }

        public string _SubscriptionAmount
        {
            get { return subscriptionAmount; }
            set { subscriptionAmount = value; }
        }

        public string _SubscriptionOrder
        {
            get { return subscriptionOrder; }
            set { subscriptionOrder = value; }
        }

        public string _SubscriptionYear
        {
            get { return subscriptionYear; }
            set { subscriptionYear = value; }
        }

        public string _SubscriptionMonth
        {
            get { return subscriptionMonth; }
            set { subscriptionMonth = value; }
        }

        public string _SubscriptionCCV
        {
            get { return subscriptionCCV; }
            set { subscriptionCCV = value; }
        }

        public string _SubscriptionCC
        {
            get { return subscriptionCC; }
            set { subscriptionCC = value; }
        }

        public string _SubscriptionZip
        {
            get { return subscriptionZip; }
            set { subscriptionZip = value; }
        }

        public string _SubscriptionState
        {
            get { return subscriptionState; }
            set { subscriptionState = value; }
        }

        public string _SubscriptionCity
        {
            get { return subscriptionCity; }
            set { subscriptionCity = value; }
        }

        public string _SubscriptionAddress
        {
            get { return subscriptionAddress; }
            set { subscriptionAddress = value; }
        }

        public string _SubscriptionName
        {
            get { return subscriptionName; }
            set { subscriptionName = value; }
        }

        public string _SubscriptionCode
        {
            get { return subscriptionCode; }
            set { subscriptionCode = value; }
        }

        public bool _IsExpired
        {
            get { return isExpired; }
            set { isExpired = value; }
        }

        public bool _IsEvaluation
        {
            get { return isEvaluation; }
            set { isEvaluation = value; }
        }

        public bool _LicenseAvailable
        {
            get { return licenseAvailable; }
            set { licenseAvailable = value; }
        }

        public string _LicensedUser
        {
            get { return licensedUser; }
            set { licensedUser = value; }
        }

        public string _LicensedEmail
        {
            get { return licensedEmail; }
            set { licensedEmail = value; }
        }

        public int _LicensedUserCount
        {
            get { return licensedUserCount; }
            set { licensedUserCount = value; }
        }

        public int _LicensedDaysRemaining
        {
            get { return licensedDaysRemaining; }
            set { licensedDaysRemaining = value; }
        }

        public string _LicenseValidTill
        {
            get { return licenseValidTill; }
            set { licenseValidTill = value; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public Subscription()
        {
            // Loading happens in the constructor, so a code record that is missing fields or
            // cannot be decrypted throws here and no instance is created.
            LoadSubscription();
        }

        private void LoadSubscription()
        {
            string[] arrData;
            try
            {
                // Reads the code record, passing a freshly generated code as the default value.
                // The check below then reads the same key again without a default so that an
                // absent value is written to the store.
                _SubscriptionCode = objUIUtility.GetValue(SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("71a7ae7e3e01c7f85fd05f4126757e69706334dc445c7ea5cce07603353374a4"), GetEncriptionCode(), true);
                if (String.IsNullOrEmpty(objUIUtility.GetValue(SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("71a7ae7e3e01c7f85fd05f4126757e69706334dc445c7ea5cce07603353374a4"))))
                {
                    // A new code is generated here rather than reusing the one above, so its
                    // expiry is computed from the current time; the SetKey result is not checked.
                    _SubscriptionCode = GetEncriptionCode();
                    bool success = objUIUtility.SetKey(SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("71a7ae7e3e01c7f85fd05f4126757e69706334dc445c7ea5cce07603353374a4"), _SubscriptionCode);
                }
                // The flag is stored as bool.ToString text, so Convert.ToBoolean reads back "True"
                // or "False"; the default keeps auto off when the key is absent.
                _SubscriptionAuto = Convert.ToBoolean(objUIUtility.GetValue("TelvoLioDC", bool.FalseString, true));
                string decrypted = Decrypt(objUIUtility.GetValue(SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("f26cd12d5f7b14acb35784137218af30")));
                char[] cdelimiter = { '|' };
                string[] array = decrypted.Split(cdelimiter);
                // The billing record is used only when it splits into exactly eleven '|' fields.
                // Any other count leaves the billing properties at their empty defaults, and any
                // exception in this block is caught, skipping the remaining steps up to here.
                if (array.Length == 11)
                {
                    _SubscriptionName = array[0];
                    _SubscriptionAddress = array[1];
                    _SubscriptionCity = array[2];
                    _SubscriptionState = array[3];
                    _SubscriptionZip = array[4];
                    _SubscriptionCC = array[5];
                    _SubscriptionCCV = array[6];
                    _SubscriptionMonth = array[7];
                    _SubscriptionYear = array[8];
                    _SubscriptionAmount = array[9];
                    // Index order here must match the order in which MakeRegisteredSubscription
                    // joins the fields when it builds the billing record.
                    _SubscriptionTerm = Convert.ToInt32(array[10]);
                }
            }
            catch { }
            // Outside the try block, so a code record that fails Base64 decoding, decryption or
            // parsing ends the constructor with an exception.
            char[] delimiter = { ';' };
            string decrypt = Decrypt(_SubscriptionCode);
            arrData = decrypt.Split(delimiter);
            this._SubscriptionID = Convert.ToInt32(arrData[0]);
            this._LicensedUser = arrData[1];
            this._LicensedUserCount = Convert.ToInt32(arrData[2]);
            // Convert.ToDateTime parses with the current culture, matching DateTime.ToString in
            // GetEncriptionCode only while the culture is unchanged. For example, an expiry 10.6
            // days ahead gives Days = 10, 0.6 days gives 0, and that already counts as expired
            // below.
            TimeSpan timeSpan = Convert.ToDateTime(arrData[3]) - DateTime.Now;
            this._LicensedDaysRemaining = timeSpan.Days;
            this._LicenseValidTill = arrData[3];
            this._LicensedEmail = arrData[4];
            if (this._LicensedDaysRemaining <= 0) this._IsExpired = true;
            // Exact, case-sensitive comparison against the user field; any other text leaves
            // _IsEvaluation false.
            if (this._LicensedUser.Equals("Evaluation")) this._IsEvaluation = true;
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Implements Dispose and suppress finalization
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            this.disposed = true;
        }

        public void Dispose()
        {
            // Runs the virtual Dispose(true) first, then tells the runtime that finalization is no
            // longer needed for this object.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region GetEncriptionCode
        /// <summary>
        /// Builds a new code record: the date 30 days from now, in current-culture ToString form,
        /// between two fixed pieces, then Encrypt. LoadSubscription reads it back through Decrypt
        /// and Split, so the fixed pieces decide which field holds the date.
        /// </summary>
        private string GetEncriptionCode()
        {
            return Encrypt(SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("3b2e25651ef45ec161efb942471efd72") + DateTime.Now.AddDays(30).ToString() + SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("9a127c8f40c01668236f6e7851db06f6"));
        }
        #endregion

        #region MakeRegisteredSubscription
        public void MakeRegisteredSubscription()
        {
            // An ID of zero means no database row exists yet for this subscription, so one is
            // inserted; otherwise the existing row is updated.
            if (_SubscriptionID == 0)
            {
                DataTable objDataTable = null;
                objDataTable = objSQLServerManager.GetData(SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("97f4d4344c814404e9595a8c98e8e193eed3899d6087eed8d5c6def2923b5b95"), 1, 2, "", "");
                objDataTable.TableName = SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("97e2888b2ce1e7b323b76bc2bf3a898160af4bb26534f793d5dc51e2104dc3b3");
                DataRow objDataRow = objDataTable.NewRow();
                // The new row is inserted at the top of the table returned by GetData, and only
                // its four licence columns are set before Update sends the table.
                objDataTable.Rows.InsertAt(objDataRow, 0);
                objDataRow[SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("47aa3439e7be9d32c2641939f64f0ad0")] = _LicensedUser;
                objDataRow[SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("b0eb6e4f8346df8862902dd3b5f979e5")] = _LicensedUserCount;
                objDataRow[SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("3572f557a2538707fc69e2825a459e31")] = _LicenseValidTill;
                objDataRow[SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("6e3b824bd2222b2b7cccc813b02fd863")] = _LicensedEmail;
                objSQLServerManager.Update(objDataTable);
                // The ID is read after Update so that the code record written below carries the
                // identity of the row just inserted.
                _SubscriptionID = objSQLServerManager.GetIdentity(SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("97e2888b2ce1e7b323b76bc2bf3a898160af4bb26534f793d5dc51e2104dc3b3"));
                // Same field order LoadSubscription reads: ID, user, user count, valid-till text,
                // email.
                string data = _SubscriptionID + SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("aa9159ecfb3842844f5c85cb919942d8") + _LicensedUser + SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("aa9159ecfb3842844f5c85cb919942d8") + _LicensedUserCount + SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("aa9159ecfb3842844f5c85cb919942d8") + _LicenseValidTill + SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("aa9159ecfb3842844f5c85cb919942d8") + _LicensedEmail;
                bool success1 = objUIUtility.SetKey(SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("71a7ae7e3e01c7f85fd05f4126757e69706334dc445c7ea5cce07603353374a4"), Encrypt(data));

                // The billing record and the flag are written only when auto is on; when it is
                // off, values already in the store are left as they are.
                if (_SubscriptionAuto)
                {
                    // Eleven fields in the index order LoadSubscription assigns from the split
                    // billing record, with the term last.
                    string datac = _SubscriptionName + SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("aa9159ecfb3842844f5c85cb919942d8") + _SubscriptionAddress + SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("aa9159ecfb3842844f5c85cb919942d8") + _SubscriptionCity + SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("aa9159ecfb3842844f5c85cb919942d8") + _SubscriptionState + SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("aa9159ecfb3842844f5c85cb919942d8") + _SubscriptionZip + SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("aa9159ecfb3842844f5c85cb919942d8") + _SubscriptionCC + SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("aa9159ecfb3842844f5c85cb919942d8") + _SubscriptionCCV + SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("aa9159ecfb3842844f5c85cb919942d8") + _SubscriptionMonth + SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("aa9159ecfb3842844f5c85cb919942d8") + _SubscriptionYear + SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("aa9159ecfb3842844f5c85cb919942d8") + _SubscriptionAmount + SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("aa9159ecfb3842844f5c85cb919942d8") + _SubscriptionTerm.ToString();
                    bool success2 = objUIUtility.SetKey(SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("f26cd12d5f7b14acb35784137218af30"), Encrypt(datac));
                    bool success3 = objUIUtility.SetKey("TelvoLioDC", _SubscriptionAuto.ToString());
                }
            }
            else
            {
                // The code record is rewritten before the database update, so a failure in GetData
                // or UpdateRow still leaves the store holding the new values.
                string data = _SubscriptionID + SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("aa9159ecfb3842844f5c85cb919942d8") + _LicensedUser + SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("aa9159ecfb3842844f5c85cb919942d8") + _LicensedUserCount + SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("aa9159ecfb3842844f5c85cb919942d8") + _LicenseValidTill + SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("aa9159ecfb3842844f5c85cb919942d8") + _LicensedEmail;
                bool success1 = objUIUtility.SetKey(SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("71a7ae7e3e01c7f85fd05f4126757e69706334dc445c7ea5cce07603353374a4"), Encrypt(data));

                // Fetches the row for the current ID; dt.Rows[0] throws if no row comes back. Only
                // user count, valid-till and email are copied, so the user name in the database is
                // not changed.
                DataTable dt = objSQLServerManager.GetData(SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("d44be7183bed8b77eb77fe260da580812556b6227b65ac5bceb606aa3e56f3d6"), _SubscriptionID, 2, "", "");
                dt.TableName = SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("97e2888b2ce1e7b323b76bc2bf3a898160af4bb26534f793d5dc51e2104dc3b3");
                dt.Rows[0][SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("b0eb6e4f8346df8862902dd3b5f979e5")] = _LicensedUserCount;
                dt.Rows[0][SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("3572f557a2538707fc69e2825a459e31")] = _LicenseValidTill;
                dt.Rows[0][SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("6e3b824bd2222b2b7cccc813b02fd863")] = _LicensedEmail;
                objSQLServerManager.UpdateRow(dt.Rows[0], SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("d6078aa4ad058f381bb509edcb4b9cb2"));
                if (_SubscriptionAuto)
                {
                    // Same eleven-field layout as in the insert branch; the term is appended
                    // through implicit string conversion instead of ToString, which gives the same
                    // text.
                    string datac = _SubscriptionName + SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("aa9159ecfb3842844f5c85cb919942d8") + _SubscriptionAddress + SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("aa9159ecfb3842844f5c85cb919942d8") + _SubscriptionCity + SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("aa9159ecfb3842844f5c85cb919942d8") + _SubscriptionState + SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("aa9159ecfb3842844f5c85cb919942d8") + _SubscriptionZip + SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("aa9159ecfb3842844f5c85cb919942d8") + _SubscriptionCC + SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("aa9159ecfb3842844f5c85cb919942d8") + _SubscriptionCCV + SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("aa9159ecfb3842844f5c85cb919942d8") + _SubscriptionMonth + SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("aa9159ecfb3842844f5c85cb919942d8") + _SubscriptionYear + SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("aa9159ecfb3842844f5c85cb919942d8") + _SubscriptionAmount + SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("aa9159ecfb3842844f5c85cb919942d8") + _SubscriptionTerm;
                    bool success2 = objUIUtility.SetKey(SQLServerManager.LibraryFramework.StringObfuscator.Decrypt("f26cd12d5f7b14acb35784137218af30"), Encrypt(datac));
                    objUIUtility.SetKey("TelvoLioDC", _SubscriptionAuto.ToString());
                }
            }
        }
        #endregion

        #region Encrypt
        /// <summary>
        /// Encrypts a string
        /// </summary>
        /// <param name="plainText">Text to be encrypted</param>
        public string Encrypt(string plainText)
        {
            // The key is derived again on each call from passPhrase and salt, so Encrypt and
            // Decrypt agree as long as those fields are unchanged.
            byte[] plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            byte[] passPhraseBytes = new Rfc2898DeriveBytes(passPhrase, Encoding.ASCII.GetBytes(salt)).GetBytes(256 / 8);
            RijndaelManaged symmetricKey = new RijndaelManaged();
            symmetricKey.Mode = CipherMode.CBC;
            // Zero padding fills the last 16-byte block with zero bytes. A 20-byte plaintext
            // becomes 32 bytes of ciphertext and 44 Base64 characters. Decrypt strips the zeros
            // again, so trailing '\0' characters in the plaintext are lost too.
            symmetricKey.Padding = PaddingMode.Zeros;
            ICryptoTransform encryptor = symmetricKey.CreateEncryptor(passPhraseBytes, Encoding.ASCII.GetBytes(initVector));
            byte[] cipherTextBytes;
            using (MemoryStream memoryStream = new MemoryStream())
            {
                using (CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
                {
                    cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
                    // FlushFinalBlock must come before ToArray; without it the last padded block
                    // would not yet be in memoryStream and the result would be cut short.
                    cryptoStream.FlushFinalBlock();
                    cipherTextBytes = memoryStream.ToArray();
                    cryptoStream.Close();
                }
                memoryStream.Close();
            }
            return Convert.ToBase64String(cipherTextBytes);
        }
        #endregion

        #region Decrypt
        /// <summary>
        /// Decrypts a string
        /// </summary>
        /// <param name="encryptedText">Text to be decrypted</param>
        public string Decrypt(string encryptedText)
        {
            // Throws FormatException on text that is not Base64; LoadSubscription catches that for
            // the billing record but not for the code record.
            byte[] cipherTextBytes = Convert.FromBase64String(encryptedText);
            byte[] passPhraseBytes = new Rfc2898DeriveBytes(passPhrase, Encoding.ASCII.GetBytes(salt)).GetBytes(256 / 8);
            RijndaelManaged symmetricKey = new RijndaelManaged();
            symmetricKey.Mode = CipherMode.CBC;
            symmetricKey.Padding = PaddingMode.Zeros;
            ICryptoTransform decryptor = symmetricKey.CreateDecryptor(passPhraseBytes, Encoding.ASCII.GetBytes(initVector));
            MemoryStream memoryStream = new MemoryStream(cipherTextBytes);
            CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read);
            // Plaintext is never longer than the ciphertext in this mode, so a buffer of the
            // ciphertext length is large enough, and decryptedByteCount limits what is decoded.
            byte[] plainTextBytes = new byte[cipherTextBytes.Length];
            int decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
            memoryStream.Close();
            cryptoStream.Close();
            // TrimEnd removes the zero bytes added by PaddingMode.Zeros so that the split field
            // counts in LoadSubscription come out right.
            return System.Text.Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount).TrimEnd("\0".ToCharArray());
        }
        #endregion
    }
}

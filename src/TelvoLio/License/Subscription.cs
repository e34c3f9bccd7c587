/*
 * Holds the application's license and payment state, loading it from the settings store when the
 * object is built and writing it back on request. The constructor decrypts the stored KeyCode,
 * splits it on underscores into ID, user name, user count, valid-till date and email, and derives
 * the expiry and evaluation flags from them. If no KeyCode is stored, a 30-day evaluation key is
 * generated and saved. Callers then set properties and call MakeRegisteredSubscription, which
 * inserts or updates a SubscriptionDetail row, re-encrypts the KeyCode and, when auto-renew is on,
 * saves the payment details. Encrypt and Decrypt share one derived key and IV, so every stored
 * value depends on both.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.Data;
using System.IO;
using Dapper;
using Singletons;

namespace TelvoLio.License
{
    public partial class Subscription : IDisposable
    {
        #region Variables

        /// <summary>
        /// Set by Dispose(bool); read only by the guard in that method.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Zero means no SubscriptionDetail row exists yet, which sends MakeRegisteredSubscription
        /// down its insert path; the evaluation key always starts with 0.
        /// </summary>
        private int subscriptionID;
        private int subscriptionTerm;
        /// <summary>
        /// Decides whether MakeRegisteredSubscription writes the PaymentDetail and AutoRenew
        /// settings.
        /// </summary>
        private bool subscriptionAuto;
        /// <summary>
        /// The payment fields below are filled only when the decrypted PaymentDetail splits into
        /// exactly 11 parts, in the order MakeRegisteredSubscription joins them.
        /// </summary>
        private string subscriptionAmount = String.Empty;
        private string subscriptionOrder = String.Empty;
        private string subscriptionYear = String.Empty;
        private string subscriptionMonth = String.Empty;
        private string subscriptionCCV = String.Empty;
        private string subscriptionCC = String.Empty;
        private string subscriptionZip = String.Empty;
        private string subscriptionState = String.Empty;
        private string subscriptionCity = String.Empty;
        private string subscriptionAddress = String.Empty;
        private string subscriptionName = String.Empty;
        /// <summary>
        /// Encrypted key code whose plaintext has five underscore-separated parts: ID, user, user
        /// count, valid-till date, email.
        /// </summary>
        private string subscriptionCode = String.Empty;
        private bool isExpired;
        private bool isEvaluation;
        private bool licenseAvaiable;
        /// <summary>
        /// Settings store holding the KeyCode, AutoRenew and PaymentDetail values.
        /// </summary>
        private DBConnect conn = new DBConnect("IISConnectionString");
        /// <summary>
        /// Used for the SubscriptionDetail table: the query, the insert, the update and reading
        /// back the new ID.
        /// </summary>
        private TableLoader crypto = new TableLoader();
        /// <summary>
        /// Password, salt and IV for Encrypt and Decrypt; changing any of them makes every value
        /// already stored unreadable.
        /// </summary>
        private readonly string cryptoString = "www.belvilor.com";
        private readonly string crypkey = "PrinoFen1029";
        private readonly string crypiv = "belviLor2048";
        private string licensedUser = String.Empty;
        private string licensedEmail = String.Empty;
        private int licensedUserCount;
        /// <summary>
        /// Whole days until the valid-till date, computed once in the constructor and not refreshed
        /// when _LicenseValidTill is set.
        /// </summary>
        private int licensedDaysRemaining;
        /// <summary>
        /// Kept as the exact date text from the key and written to the TrialValidTill column
        /// unchanged.
        /// </summary>
        private string licenseValidTill = String.Empty;
        #endregion

        #region Constructors

        public Subscription()
        {
            // Key-code parsing runs outside the try block, so a key that does not decrypt to at
            // least five valid parts makes the constructor throw.
            ReadValuesFromDB();
        }

        #endregion

        #region Property

        /// <summary>
        /// Request value for the _SubscriptionID
        /// </summary>
        public int _SubscriptionID
        {
            get { return subscriptionID;  }
            // Setting a non-zero ID makes MakeRegisteredSubscription update the row with that ID
            // instead of inserting one.
            set { subscriptionID = value; }
        }

        /// <summary>
        /// Request value for the _SubscriptionTerm
        /// </summary>
        public int _SubscriptionTerm
        {
            get { return subscriptionTerm; }
            set { subscriptionTerm = value; }
        }

        /// <summary>
        /// Request value for the _SubscriptionAuto
        /// </summary>
        public bool _SubscriptionAuto
        {
            get { return subscriptionAuto; }
            set { subscriptionAuto = value; }
        }

        /// <summary>
        /// Request value for the _SubscriptionAmount
        /// </summary>
        public string _SubscriptionAmount
        {
            get { return subscriptionAmount; }
            set { subscriptionAmount = value; }
        }

        /// <summary>
        /// Request value for the _SubscriptionOrderNumber
        /// </summary>
        public string _SubscriptionOrder
        {
            get { return subscriptionOrder; }
            set { subscriptionOrder = value; }
        }

        /// <summary>
        /// Request value for the _SubscriptionExpirationYear
        /// </summary>
        public string _SubscriptionYear
        {
            get { return subscriptionYear; }
            set { subscriptionYear = value; }
        }

        /// <summary>
        /// Request value for the _SubscriptionExpirationMonth
        /// </summary>
        public string _SubscriptionMonth
        {
            get { return subscriptionMonth; }
            set { subscriptionMonth = value; }
        }

        /// <summary>
        /// Request value for the _SubscriptionCCV
        /// </summary>
        public string _SubscriptionCCV
        {
            get { return subscriptionCCV; }
            set { subscriptionCCV = value; }
        }

        /// <summary>
        /// Request value for the _SubscriptionCC
        /// </summary>
        public string _SubscriptionCC
        {
            get { return subscriptionCC; }
            set { subscriptionCC = value; }
        }

        /// <summary>
        /// Request value for the _SubscriptionZip
        /// </summary>
        public string _SubscriptionZip
        {
            get { return subscriptionZip; }
            set { subscriptionZip = value; }
        }

        /// <summary>
        /// Request value for the _SubscriptionState
        /// </summary>
        public string _SubscriptionState
        {
            get { return subscriptionState; }
            set { subscriptionState = value; }
        }

        /// <summary>
        /// Request value for the _SubscriptionCity
        /// </summary>
        public string _SubscriptionCity
        {
            get { return subscriptionCity; }
            set { subscriptionCity = value; }
        }

        /// <summary>
        /// Request value for the _SubscriptionAddress
        /// </summary>
        public string _SubscriptionAddress
        {
            get { return subscriptionAddress; }
            set { subscriptionAddress = value; }
        }

        /// <summary>
        /// Request value for the _SubscriptionName
        /// </summary>
        public string _SubscriptionName
        {
            get { return subscriptionName; }
            set { subscriptionName = value; }
        }

        /// <summary>
        /// Request value for the _SubscriptionCode
        /// </summary>
        public string _SubscriptionCode
        {
            get { return subscriptionCode; }
            set { subscriptionCode = value; }
        }

        /// <summary>
        /// Request value for the _IsExpired
        /// </summary>
        public bool _IsExpired
        {
            get { return isExpired; }
            // Computed only in the constructor; changing the valid-till date afterwards does not
            // update it.
            set { isExpired = value; }
        }

        /// <summary>
        /// Request value for the _IsEvaluation
        /// </summary>
        public bool _IsEvaluation
        {
            get { return isEvaluation; }
            set { isEvaluation = value; }
        }

        /// <summary>
        /// Request value for the _LicenseAvailable
        /// </summary>
        public bool _LicenseAvailable
        {
            get { return licenseAvaiable; }
            set { licenseAvaiable = value; }
        }

        /// <summary>
        /// Request value for the _LicensedUser
        /// </summary>
        public string _LicensedUser
        {
            get { return licensedUser; }
            set { licensedUser = value; }
        }


        /// <summary>
        /// Request Value for the _LicensedEmail
        /// </summary>
        public string _LicensedEmail
        {
            get { return licensedEmail; }
            set { licensedEmail = value; }
        }

        /// <summary>
        /// Request value for the _LicensedUserCount
        /// </summary>
        public int _LicensedUserCount
        {
            get { return licensedUserCount; }
            set { licensedUserCount = value; }
        }

        /// <summary>
        /// Request value for the _LicensedDaysRemaining
        /// </summary>
        public int _LicensedDaysRemaining
        {
            get { return licensedDaysRemaining; }
            set { licensedDaysRemaining = value; }
        }

        /// <summary>
        /// Request value for the _LicenseValidTill
        /// </summary>
        public string _LicenseValidTill
        {
            get { return licenseValidTill; }
            set { licenseValidTill = value; }
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// To Read values from DB
        /// </summary>
        private void ReadValuesFromDB()
        {
            string[] keyFingerPrint;
            string[] licenseText;
            try
            {
                // The freshly generated evaluation key is passed as the default argument for the
                // KeyCode setting.
                this.subscriptionCode = conn.GetSetting("KeyCode", EvaluationKey(), true);

                // If the stored KeyCode is still empty, a new evaluation key is saved, so later
                // constructions read the same valid-till date instead of generating a new one each
                // time.
                if (string.IsNullOrEmpty(conn.GetSetting("KeyCode")))
                {
                    this.subscriptionCode = EvaluationKey();
                    bool saved = conn.SaveSetting("KeyCode", this.subscriptionCode);
                }

                // Any exception in this block, such as PaymentDetail not being valid Base64 or
                // AutoRenew not being "True" or "False", is swallowed by the empty catch, and the
                // remaining fields keep their defaults.
                this.subscriptionAuto = Convert.ToBoolean(conn.GetSetting("AutoRenew", "False", true));
                string accountDetails = Decrypt(conn.GetSetting("PaymentDetail"));

                char[] delimiters = "_".ToCharArray();
                // An underscore inside any field changes the part count. For example, a name
                // containing one gives 12 parts, and then no payment field is set.
                licenseText = accountDetails.Split(delimiters);
                if (licenseText.Length == 11)
                {
                    this.subscriptionName = licenseText[0];
                    this.subscriptionAddress = licenseText[1];
                    this.subscriptionCity = licenseText[2];
                    this.subscriptionState = licenseText[3];
                    this.subscriptionZip = licenseText[4];
                    this.subscriptionCC = licenseText[5];
                    this.subscriptionCCV = licenseText[6];
                    this.subscriptionMonth = licenseText[7];
                    this.subscriptionYear = licenseText[8];
                    this.subscriptionAmount = licenseText[9];
                    this.subscriptionTerm = Convert.ToInt32(licenseText[10]);
                }
            }
            catch
            {
            }

            // For an evaluation key the parts are "0", "EVALUATION", "1", the date and the email,
            // giving ID 0 and a user count of 1. Parts after index 4 are ignored.
            keyFingerPrint = Decrypt(this.subscriptionCode).Split("_".ToCharArray());
            this.subscriptionID  = Convert.ToInt32(keyFingerPrint[0]);
            this.licensedUser = keyFingerPrint[1];
            this.licensedUserCount = Convert.ToInt32(keyFingerPrint[2]);

            // The date is parsed with the current culture, matching the ToShortDateString format
            // used by EvaluationKey, and lands at midnight. For a key created at 10:00 with a date
            // 30 days ahead, the span is 29 days 14 hours, so Days is 29.
            TimeSpan licenseRemainingTimeSpan = Convert.ToDateTime(keyFingerPrint[3]) - DateTime.Now;
            this.licensedDaysRemaining = licenseRemainingTimeSpan.Days;

            this.licenseValidTill = keyFingerPrint[3];
            this.licensedEmail = keyFingerPrint[4];

            // Days truncates, so with 20 hours left Days is 0 and the license already counts as
            // expired.
            if (licensedDaysRemaining <= 0)
            {
                this.isExpired = true;
            }
            // Exact, case-sensitive match on the user part of the key.
            if (string.Equals(licensedUser, "EVALUATION"))
            {
                this.isEvaluation = true;
            }
        }


        #region Dispose

        /// <summary>
        /// Implement IDisposable.
        /// Do not make this method virtual.
        /// A derived class should not be able to override this method.
        /// </summary>
        public void Dispose()
        {
            Dispose(false);
            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue
            // and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose(bool disposing) executes in two distinct scenarios.
        /// If disposing equals true, the method has been called directly
        /// or indirectly by a user's code.
        /// If disposing equals false, the method has been called by the
        /// runtime from inside the finalizer and you should not reference
        /// other objects.
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this.disposed)
            {
                // The disposing branch is empty, so both paths only set the flag.
                if (disposing)
                {
                }
            }
            disposed = true;
        }

        #endregion

        private string EvaluationKey()
        {
           // Builds the same five-part layout the constructor parses, dated 30 days ahead in the
           // current culture's short date format. The fixed key and IV make the result the same
           // for every call on the same day.
           return Encrypt("0_EVALUATION_1_" + DateTime.Now.AddDays(30).ToShortDateString() + "_evaluation@example.com");
        }

        #endregion
        #region Public Methods


        /// <summary>
        /// To register new subscription
        /// </summary>
        public void MakeRegisteredSubscription()
        {
            // ID 0 means no row has been registered yet: insert a new one. Otherwise the row with
            // this ID is updated.
            if (this.subscriptionID == 0)
            {
                var dtSubscription = crypto.ExecuteQueryReturnDataTable("select * from SubscriptionDetail", 0, 1, "", "");
                dtSubscription.TableName = "SubscriptionDetail";
                DataRow drSubscription = dtSubscription.NewRow();

                // The new row goes in at index 0, so the Rows[0] assignments that follow fill that
                // row.
                dtSubscription.Rows.InsertAt(drSubscription, 0);
                dtSubscription.Rows[0]["UserName"] = this.licensedUser;
                dtSubscription.Rows[0]["NoOfUsers"] = this.licensedUserCount;
                dtSubscription.Rows[0]["TrialValidTill"] = this.licenseValidTill;
                dtSubscription.Rows[0]["UserEmail"] = this.licensedEmail;

                // AcceptChanges commits the in-memory edits, leaving every row marked Unchanged
                // before the table is passed to the insert helper.
                dtSubscription.AcceptChanges();
                bool status = crypto.ExecuteAdapterForInsert(dtSubscription);
                // The new row's ID becomes the first key part, so the next construction parses a
                // non-zero ID and takes the update path.
                this.subscriptionID = crypto.GetIDCryptoString("SubscriptionDetail");


                // The parts are joined in the same order the constructor splits them; the returned
                // status is not checked.
                bool status1 = conn.SaveSetting("KeyCode", Encrypt(this.subscriptionID + "_" + this.licensedUser + "_" + this.licensedUserCount + "_" + this.licenseValidTill + "_" + this.licensedEmail));

                // When auto-renew is off, neither PaymentDetail nor AutoRenew is written, so
                // values saved earlier stay in the store.
                if (this.subscriptionAuto)
                {
                    // The join order must match indexes 0 to 10 in ReadValuesFromDB, or the fields
                    // are read back into the wrong properties.
                    conn.SaveSetting("PaymentDetail", Encrypt(this.subscriptionName + "_" + this.subscriptionAddress + "_" + this.subscriptionCity + "_" + this.subscriptionState + "_" + this.subscriptionZip + "_" + this.subscriptionCC + "_" + this.subscriptionCCV + "_" + this.subscriptionMonth + "_" + this.subscriptionYear + "_" + this.subscriptionAmount + "_" + this.subscriptionTerm.ToString()));
                    var registeredStatus = conn.SaveSetting("AutoRenew", this.subscriptionAuto.ToString());
                    return;
                }
            }
            else
            {
                // The update path saves the key first, then loads the row for this ID. Rows[0]
                // requires the query to return a row, and UserName is left unchanged.
                var status2 = conn.SaveSetting("KeyCode", Encrypt(this.subscriptionID + "_" + this.licensedUser + "_" + this.licensedUserCount + "_" + this.licenseValidTill + "_" + this.licensedEmail));
                var dtSubscription = crypto.ExecuteQueryReturnDataTable("select * from SubscriptionDetail", this.subscriptionID, 0, "", "");

                dtSubscription.TableName = "SubscriptionDetail";
                dtSubscription.Rows[0]["NoOfUsers"] = this.licensedUserCount;
                dtSubscription.Rows[0]["TrialValidTill"] = this.licenseValidTill;
                dtSubscription.Rows[0]["UserEmail"] = this.licensedEmail;

                dtSubscription.AcceptChanges();
                // The update is keyed on the ID column of the loaded row.
                crypto.ExecuteAdapterForUpdate(dtSubscription.Rows[0], "ID");

                if (this.subscriptionAuto)
                {
                    var status3 = conn.SaveSetting("PaymentDetail", Encrypt(this.subscriptionName + "_" + this.subscriptionAddress + "_" + this.subscriptionCity + "_" + this.subscriptionState + "_" + this.subscriptionZip + "_" + this.subscriptionCC + "_" + this.subscriptionCCV + "_" + this.subscriptionMonth + "_" + this.subscriptionYear + "_" + this.subscriptionAmount + "_" + this.subscriptionTerm.ToString()));
                    conn.SaveSetting("AutoRenew", this.subscriptionAuto.ToString());
                }
            }
        }

        /// <summary>
        /// Encrypt plain text
        /// </summary>
        /// <param name="plainText"></param>
        /// <returns></returns>
        public string Encrypt(string plainText)
        {
            byte[] plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            // Derives a 32-byte key with PBKDF2, using cryptoString as the password and crypkey as
            // the salt; Decrypt derives the same key the same way.
            byte[] keyBytes = new Rfc2898DeriveBytes(cryptoString, Encoding.UTF8.GetBytes(crypkey)).GetBytes(256 / 8);
            // Zero padding fills the last block with 0 bytes, which Decrypt strips. A plaintext
            // that itself ends in NUL characters therefore loses them on the round trip.
            var symmetricKey = new RijndaelManaged() { Mode = CipherMode.CBC, Padding = PaddingMode.Zeros };
            var encryptor = symmetricKey.CreateEncryptor(keyBytes, Encoding.UTF8.GetBytes(crypiv));
            byte[] cipherTextBytes;

            using (var memoryStream = new MemoryStream())
            {
                using (var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
                {
                    cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
                    // FlushFinalBlock writes the padded final block into the stream before ToArray
                    // reads the bytes.
                    cryptoStream.FlushFinalBlock();
                    cipherTextBytes = memoryStream.ToArray();
                    cryptoStream.Close();
                }
                memoryStream.Close();
            }
            // Base64 lets the ciphertext be stored as setting text.
            return Convert.ToBase64String(cipherTextBytes);
        }

        /// <summary>
        /// Decrypt encrypted text
        /// </summary>
        /// <param name="encryptedText"></param>
        /// <returns></returns>
        public string Decrypt(string encryptedText)
        {
            // Input that is not valid Base64 throws a FormatException here, which reaches the
            // caller.
            byte[] cipherTextBytes = Convert.FromBase64String(encryptedText);
            byte[] keyBytes = new Rfc2898DeriveBytes(cryptoString, Encoding.UTF8.GetBytes(crypkey)).GetBytes(256 / 8);
            // No padding mode, because Encrypt padded with zeros; those bytes are removed by the
            // trim in the return statement instead.
            var symmetricKey = new RijndaelManaged() { Mode = CipherMode.CBC, Padding = PaddingMode.None };
            var decryptor = symmetricKey.CreateDecryptor(keyBytes, Encoding.UTF8.GetBytes(crypiv));
            var memoryStream = new MemoryStream(cipherTextBytes);
            var cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read);
            // The buffer is as long as the ciphertext, which is enough because unpadded CBC output
            // is never longer than its input.
            byte[] plainTextBytes = new byte[cipherTextBytes.Length];
            int decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
            memoryStream.Close();
            cryptoStream.Close();
            // Only the bytes the read reported are decoded, then the trailing zero padding is
            // trimmed off.
            return Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount).TrimEnd(Convert.ToChar("\0"));
        }

        #endregion

    }

}

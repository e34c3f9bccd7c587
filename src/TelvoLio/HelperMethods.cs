using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Seller;

namespace TelvoLio
{
    public static class HelperMethods
    {
        #region Strings and Encryption
        readonly static string[] ones = new string[10] { "", "ONE", "TWO", "THREE", "FOUR", "FIVE", "SIX", "SEVEN", "EIGHT", "NINE" };
        readonly static string[] teens = new string[10] { "TEN", "ELEVEN", "TWELVE", "THIRTEEN", "FOURTEEN", "FIFTEEN", "SIXTEEN", "SEVENTEEN", "EIGHTEEN", "NINETEEN" };
        readonly static string[] tens = new string[10] { "", "TEN", "TWENTY", "THIRTY", "FORTY", "FIFTY", "SIXTY", "SEVENTY", "EIGHTY", "NINETY" };
        readonly static string[] thousandsGroups = new string[6] { "", "THOUSAND", "MILLION", "BILLION", "TRILLION", "QUADRILLION" };

        readonly static string _encryptionKey = "ENCRYPTION_KEY";
        readonly static string _saltValue = "SALT_VALUE";
        readonly static string _initVector = "YOUR_INIT_VECTOR";

        ///<summary>Encrypt a string value</summary>
        ///<param name="plainText">ASCII text string to be encrypted</param>
        ///<returns>Encrypted text string</returns>
        public static String Encrypt(string plainText)
        {
            var plainBytes = Encoding.UTF8.GetBytes(plainText);
            // Encrypt and Decrypt must derive the key from the same password, salt, mode, padding
            // and IV, or stored values can no longer be read. 256 / 8 = 32 key bytes, and the salt
            // must be at least 8 bytes or Rfc2898DeriveBytes throws.
            var keyBytes = (new Rfc2898DeriveBytes(_encryptionKey,
                                             Encoding.ASCII.GetBytes(_saltValue))).GetBytes(256 / 8);
            var symmetricKey = new RijndaelManaged() { Mode = CipherMode.CBC, Padding = PaddingMode.Zeros };
            // The IV bytes must match the 16-byte block size.
            var encryptor = symmetricKey.CreateEncryptor(keyBytes, Encoding.ASCII.GetBytes(_initVector));
            byte[] cipherTextBytes;

            using (var memoryStream = new MemoryStream())
            {
                using (var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
                {
                    cryptoStream.Write(plainBytes, 0, plainBytes.Length);
                    cryptoStream.FlushFinalBlock();
                    // Read only after FlushFinalBlock, so the padded final block is included.
                    cipherTextBytes = memoryStream.ToArray();
                    cryptoStream.Close();
                }
                memoryStream.Close();
            }
            return System.Convert.ToBase64String(cipherTextBytes);
        }

        ///<summary>Decrypt an encrypted text string value</summary>
        ///<param name="encryptedText">Encryted text string to be decrypted</param>
        ///<returns>Decrypted text string</returns>
        public static String Decrypt(string encryptedText)
        {
            var cipherTextBytes = System.Convert.FromBase64String(encryptedText);
            var keyBytes = (new Rfc2898DeriveBytes(_encryptionKey,
                                             Encoding.ASCII.GetBytes(_saltValue))).GetBytes(256 / 8);
            var symmetricKey = new RijndaelManaged() { Mode = CipherMode.CBC, Padding = PaddingMode.Zeros };
            var decryptor = symmetricKey.CreateDecryptor(keyBytes, Encoding.ASCII.GetBytes(_initVector));
            var memoryStream = new MemoryStream(cipherTextBytes);
            var cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read);
            // With zero padding the plain text is never longer than the cipher text, so this
            // buffer is large enough.
            var plainTextBytes = new byte[cipherTextBytes.Length];
            var decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
            memoryStream.Close();
            cryptoStream.Close();
            // Zero padding leaves NUL bytes after the text, so they are trimmed here; any plain
            // text that itself ends in NUL characters comes back without them.
            return Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount).TrimEnd("\0".ToCharArray());
        }

        /// <summary>
        /// Removes a trailing ', SOMETHING' from a string
        /// </summary>
        public static string DropSuffix(this string text, string stopAt = ",")
        {
            if (!String.IsNullOrEmpty(text))
            {
                int charLocation = text.IndexOf(stopAt, StringComparison.Ordinal);
                // A separator at index 0 or no separator leaves the text whole; only the first
                // separator counts, so "A, B, C" gives "A". Null gives an empty string.
                if (charLocation > 0)
                {
                    return text.Substring(0, charLocation);
                }
            }
            return text ?? String.Empty;
        }

        /// <summary>
        /// Convert a decimal currency value to English text string representation equivilant
        /// </summary>
        /// <param name="value">Value to be converted</param>
        /// <returns>String equivilant of current value</returns>
        public static string Convert(decimal value)
        {
            string wholeNumberValue, word;
            bool groupHasWords = false;
            bool noLowerGroups = true;
            StringBuilder stringBuilder = new StringBuilder();
            // The fraction is truncated, so 12.99 reads as TWELVE. thousandsGroups stops at
            // QUADRILLION, so whole parts must stay below 10^18.
            long wholeNumber = decimal.ToInt64(value);
            wholeNumberValue = wholeNumber.ToString();
            // Digits are processed from right to left, each word is inserted in front of the words already built.
            for (int position = wholeNumberValue.Length - 1; position >= 0; position -= 1)
            {
                // Every character is taken as a digit 0-9, so the value must not be negative.
                int digit = wholeNumberValue[position] - '0';
                // Counted from the right: placeIndex % 3 selects ones, tens or hundreds and
                // placeIndex / 3 selects the group name.
                int placeIndex = wholeNumberValue.Length - (position + 1);
                switch (placeIndex % 3)
                {
                    case 0: // Ones part of current group.
                        groupHasWords = true;
                        // The leftmost digit has no digit before it to form a teen with.
                        if (position == 0)
                        {
                            word = string.Format("{0} ", ones[digit]);
                        }
                        else if (wholeNumberValue[position - 1] == '1') // Tens and ones form a teen, skip the tens digit.
                        {
                            word = string.Format("{0} ", teens[digit]);
                            // Together with the loop's own decrement this skips the tens digit the
                            // teen already used.
                            position -= 1;
                        }
                        else if (digit != 0)
                        {
                            word = string.Format("{0} ", ones[digit]);
                        }
                        else
                        {
                            word = string.Empty;
                            // A zero ones digit still names the group when its tens or hundreds
                            // digit is non-zero; in 1,000,005 the thousands group is all zeros and
                            // gets no THOUSAND.
                            if (wholeNumberValue[position - 1] != '0' || position > 1 && wholeNumberValue[position - 2] != '0')
                            {
                                groupHasWords = true;
                            }
                            else
                            {
                                groupHasWords = false;
                            }
                        }

                        if (groupHasWords)
                        {
                            if (placeIndex > 0)
                            {
                                // ", " follows the group name only when a lower group already has
                                // words: 1015 gives "ONE THOUSAND, FIFTEEN", while 2000 gives "TWO
                                // THOUSAND".
                                word = string.Format("{0}{1}{2}", word, thousandsGroups[placeIndex / 3], noLowerGroups ? " " : ", ");
                            }
                            noLowerGroups = false;
                        }
                        stringBuilder.Insert(0, word);
                        break;
                    case 1: // Tens part of current group.
                        if (digit > 0)
                        {
                            // The tens word is hyphenated only when a ones word follows, as in
                            // TWENTY-ONE versus TWENTY.
                            word = string.Format("{0}{1}", tens[digit], wholeNumberValue[position + 1] != '0' ? "-" : " ");
                            stringBuilder.Insert(0, word);
                        }
                        break;
                    case 2: // Hundreds part of current group.
                        if (digit > 0)
                        {
                            word = string.Format("{0} HUNDRED ", ones[digit]);
                            stringBuilder.Insert(0, word);
                        }
                        break;
                }
            }
            // Every word ends in a space or ", ", so the last character is dropped and the rest
            // trimmed. A value of 0 builds a single space and returns an empty string.
            return stringBuilder.ToString(0, stringBuilder.Length - 1).Trim();
        }
        #endregion strings

        #region Form Management

        /// <summary>
        /// Check a comboBox for a valid selection or an invalid required field
        /// </summary>
        /// <returns>True if value is selected, false if it is required and </returns>
        public static bool checkComboBoxValue(ComboBox comboBoxName, string comboBoxDescription)
        {
            string selected = comboBoxName.Text;
            // A text not found among the items, including an empty one, is rejected, the box is
            // cleared and focused.
            if (comboBoxName.FindStringExact(selected) == -1)
            {
                var dr = MessageBox.Show(comboBoxDescription + " \"" + selected + "\" is not a valid value. An invalid record would be created!", "Invalid " + comboBoxDescription, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                comboBoxName.Text = string.Empty;
                bool a = comboBoxName.Focus();
                return false;
            }
            return true;
        }
        public static bool checkComboBoxValue(ComboBoxEx comboBoxName, string comboBoxDescription, bool required = true)
        {
            string selected = comboBoxName.Text;
            int selectValue = comboBoxName.FindStringExact(selected);
            // When not required, an empty text is accepted without a lookup.
            if (required || !string.IsNullOrEmpty(selected))
            {
                if (selectValue == -1)
                {
                    var dr = MessageBox.Show(comboBoxDescription + " \"" + selected + "\" is not a valid value. An invalid record would be created!", "Invalid " + comboBoxDescription, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    comboBoxName.Text = string.Empty;
                    bool a = comboBoxName.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Check the field name of a textbox that is required. If is not valid, clear the field
        /// </summary>
        public static bool keyOrClick(TextBoxX fieldValue)
        {
            // Toggles the "Required" placeholder; true means it was just cleared for typing.
            if (fieldValue.Text == "Required")
            {
                fieldValue.Text = string.Empty;
                return true;
            }
            fieldValue.Text = "Required";
            return false;
        }

        /// <summary>
        /// Check the field name of two textboxes required. If one is not valid, clear the fields
        /// </summary>
        public static bool keyOrClick(TextBoxX fieldValue1, TextBoxX fieldValue2)
        {
            // Keeps the placeholder in exactly one of the two boxes.
            if (fieldValue1.Text == "Required")
            {
                fieldValue1.Text = string.Empty;
                fieldValue2.Text = "Required";
                return true;
            }
            else
            {
                fieldValue1.Text = "Required";
                fieldValue2.Text = string.Empty;
                return false;
            }
        }

        /// <summary>
        /// Clear any form values that are not Label/Button types
        /// </summary>
        public static bool clearPage(Control parent)
        {
            // Only direct children are visited. A control is kept when its type name contains
            // LabelX or ButtonX.
            foreach (Control control in parent.Controls)
            {
                string controlType = control.GetType().ToString();

                if (!controlType.Contains(nameof(DevComponents.DotNetBar.LabelX)))
                {
                    if (!controlType.Contains(nameof(DevComponents.DotNetBar.ButtonX)))
                    {
                        control.Text = string.Empty;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Create a popup box informing the user of an event
        /// </summary>
        public static bool showMessageBox(string message, string title)
        {
            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            return true;
        }

        /// <summary>
        /// Create a DataTable and create columns of our data type for those controls
        /// </summary>
        public static DataTable CreateFormDataTable(Control parent)
        {
            DataTable formDataTable = new DataTable();
            // Both loops walk the same collection, so column order matches value order. Two
            // children with the same Name make Columns.Add throw.
            foreach (Control control in parent.Controls)
            { formDataTable.Columns.Add(control.Name, typeof(string)); }

            List<string> valueList = new List<string>();
            foreach (Control control in parent.Controls)
            { valueList.Add(control.Text); }

            // Create new DataRow objects and add to the DataTable.
            DataRow dataRow = formDataTable.NewRow();
            DataRow newDataRow1 = dataRow;
            object[] rowValues = valueList.ToArray();
            newDataRow1.ItemArray = rowValues;
            formDataTable.Rows.Add(dataRow);

            return formDataTable;
        }
        #endregion formss

        #region Event Log Connection
        /// <summary>
        /// Create DemoForm database tables if they do not already exist
        /// </summary>
        public static void CreateDBTable(string URL)
        {
            try
            {
                using (WebClient wc = new WebClient())
                {
                    String sqlTable = wc.DownloadString(URL);
                    var dbConnection = Methods.Connection.SqlConnection_Open(Methods.Encryption.NetShake());

                    // Trying to find all "GO" in the external SQL string to split in statements
                    SqlCommand cmdDynamic = new SqlCommand(string.Empty, dbConnection);
                    dbConnection.Open();

                    // SqlCommand does not understand GO, so the script is split on lines holding
                    // only GO, ignoring case and spaces. The appended GO sends the last batch.
                    sqlTable = string.Concat(sqlTable, "\nGO"); // Make sure the last batch is executed
                    string table = string.Empty;
                    try
                    {
                        const string lineBreak = "\r\n";
                        const string newLine = "\n";
                        string[] subLines = sqlTable.Split(new string[] { lineBreak, newLine }, StringSplitOptions.None);

                        for (int i = 0; i < subLines.Length; i += 1)
                        {
                            string eachGlobalLine = subLines[i];
                            if (eachGlobalLine.Trim().ToUpper() == "GO")
                            {
                                cmdDynamic.CommandText = table;
                                // A failing batch ends the loop and the error is swallowed below,
                                // so later batches are not run; the connection is still closed.
                                cmdDynamic.ExecuteNonQuery();
                                table = string.Empty;
                            }
                            else
                            {
                                table += eachGlobalLine + lineBreak;
                            }
                        }
                    }
                    finally
                    {
                        dbConnection.Close();
                    }
                }
            }
            catch
            {
                // if the DemoTables are behaving move on
            }
        }
        #endregion eventlog connection

        /// <summary>
        /// Calculate the age in whole years at a later date
        /// </summary>
        /// <param name="birthDate">Date of birth</param>
        /// <param name="laterDate">Date the age is calculated for</param>
        /// <returns>Age in years, 0 if the later date is not in a later year</returns>
        public static int currentAge(DateTime birthDate, DateTime laterDate)
        {
            int age = laterDate.Year - birthDate.Year;
            if (age > 0)
            {
                // Subtracts one when the birthday has not yet come in the later year: born in
                // June, measured in May 24 years on, gives 23. A 29 February birthday counts as
                // reached on 28 February in other years.
                age -= System.Convert.ToInt32(laterDate.Date < birthDate.Date.AddYears(age));
            }
            else
            {
                // A later date in the same or an earlier year gives 0.
                age = 0;
            }
            return age;
        }
    }
}

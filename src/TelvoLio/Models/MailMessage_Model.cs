/*
 * Builds an outgoing mail message whose server, port, sender and password come from stored
 * settings, and provides the cipher that protects that password. The constructor reads the four
 * settings through DataAccess and runs the stored password through Decrypt. The caller then fills
 * in the recipient, subject, body and attachment. Encrypt and Decrypt form a matched pair. Both
 * derive a key from the same password and salt fields, use the same IV, and pass text as Base64. A
 * stored password must therefore have been produced by Encrypt for construction to succeed.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace TelvoLio.Models
{
    public partial class MailMessage_Model
    {
        /// <summary>
        /// The DataAccess instance lives only for these four lookups and is disposed before the
        /// constructor returns. If the port setting is null, Convert.ToInt32 yields 0. If it holds
        /// non-numeric text, a FormatException is thrown.
        /// </summary>
        public MailMessage_Model()
        {
            using (DataAccess a = new DataAccess())
            {
                Mail_Server = a.GetSettingByName(Validation.StringTable.ReadString(30309));
                Mail_Port = Convert.ToInt32(a.GetSettingByName(Validation.StringTable.ReadString(30332)));
                Mail_From = a.GetSettingByName(Validation.StringTable.ReadString(30351));
                Mail_Pass = Decrypt(a.GetSettingByName(Validation.StringTable.ReadString(30370)));
            }
        }

        /// <summary>
        /// These three static fields are read once when the type is first used and are shared by
        /// Encrypt and Decrypt. Changing any of them makes every previously stored ciphertext
        /// undecryptable.
        /// </summary>
        private static readonly string KeyPassword = Validation.StringTable.ReadString(30389);

        private static readonly string SaltKey = Validation.StringTable.ReadString(30406);

        /// <summary>
        /// The IV is the ASCII bytes of this string. Its byte length must match the cipher's block
        /// size, or CreateEncryptor and CreateDecryptor throw.
        /// </summary>
        private static readonly string IvKey = Validation.StringTable.ReadString(30423);

        public string Mail_Server { get; set; }

        public int Mail_Port { get; set; }

        public string Mail_From { get; set; }

        public string Mail_Pass { get; set; }

        public string Mail_To { get; set; }

        public string Mail_Subject { get; set; }

        public string Mail_Attachment { get; set; }

        public string Mail_Body { get; set; }

        public bool Mail_Format { get; set; }

        public static string Encrypt(string plainText)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(plainText);
            // Rfc2898DeriveBytes requires a salt of at least 8 bytes. The key length, mode and
            // padding are read at run time, and Decrypt reads its own copies, which must equal
            // these for a round trip.
            byte[] keyBytes = new Rfc2898DeriveBytes(KeyPassword, Encoding.ASCII.GetBytes(SaltKey)).GetBytes(Validation.BlobReader.ReadInt32(2160));
            RijndaelManaged rijndaelManaged = new RijndaelManaged
            {
                Mode = (CipherMode)Validation.BlobReader.ReadInt32(2164),
                Padding = (PaddingMode)Validation.BlobReader.ReadInt32(2168)
            };
            ICryptoTransform transform = rijndaelManaged.CreateEncryptor(keyBytes, Encoding.ASCII.GetBytes(IvKey));
            byte[] result;
            using (MemoryStream memoryStream = new MemoryStream())
            {
                using (CryptoStream cryptoStream = new CryptoStream(memoryStream, transform, (CryptoStreamMode)Validation.BlobReader.ReadInt32(2172)))
                {
                    cryptoStream.Write(bytes, Validation.BlobReader.ReadInt32(2176), bytes.Length);
                    // FlushFinalBlock writes the padded last block, so ToArray must come after it
                    // to capture the complete ciphertext.
                    cryptoStream.FlushFinalBlock();
                    result = memoryStream.ToArray();
                    cryptoStream.Close();
                }

                memoryStream.Close();
            }

            // Base64 makes the ciphertext storable as a text setting, which is the form Decrypt
            // expects.
            return Convert.ToBase64String(result);
        }

        public static string Decrypt(string encryptedText)
        {
            byte[] array = Convert.FromBase64String(encryptedText);
            byte[] keyBytes = new Rfc2898DeriveBytes(KeyPassword, Encoding.ASCII.GetBytes(SaltKey)).GetBytes(Validation.BlobReader.ReadInt32(2180));
            RijndaelManaged rijndaelManaged = new RijndaelManaged
            {
                Mode = (CipherMode)Validation.BlobReader.ReadInt32(2184),
                Padding = (PaddingMode)Validation.BlobReader.ReadInt32(2188)
            };
            ICryptoTransform transform = rijndaelManaged.CreateDecryptor(keyBytes, Encoding.ASCII.GetBytes(IvKey));
            MemoryStream encryptedStream = new MemoryStream(array);
            CryptoStream cryptoStream = new CryptoStream(encryptedStream, transform, (CryptoStreamMode)Validation.BlobReader.ReadInt32(2192));
            // After padding is removed, the plaintext is never longer than the ciphertext, so a
            // buffer of the ciphertext's length is large enough.
            byte[] array2 = new byte[array.Length];
            int count = cryptoStream.Read(array2, Validation.BlobReader.ReadInt32(2196), array2.Length);
            encryptedStream.Close();
            cryptoStream.Close();
            // Only the count bytes actually read are decoded. Convert.ToChar needs a one-character
            // string, and TrimEnd then strips every trailing occurrence of that character.
            return Encoding.UTF8.GetString(array2, Validation.BlobReader.ReadInt32(2200), count).TrimEnd(Convert.ToChar(Validation.StringTable.ReadString(30306)));
        }
    }
}

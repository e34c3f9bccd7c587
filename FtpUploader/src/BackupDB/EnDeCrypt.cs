/*
 * Encrypts a string into Base64 text and decrypts it back, using Rijndael in CBC mode with zero
 * padding. Both methods build the key with PasswordDeriveBytes from the same passphrase and salt
 * fields, and both use the third field's ASCII bytes as the IV. The key length comes from
 * ResourceBlob.ReadInt32, read at offset 520 for encryption and 540 for decryption, so a round
 * trip only works when those two reads give the same length.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Security.Authentication;
using DataAccess;

namespace BackupDB
{
    public static class EnDeCrypt
    {
        /// <summary>
        /// Both methods share these three fields, so changing any of them leaves previously
        /// produced ciphertext undecryptable.
        /// </summary>
        private static readonly string sWord1 = "AD380CO40KFJDE93LDJP";
        private static readonly string sWord2 = "kj940%$0!=E9F*#@&$4j";
        private static readonly string sWord3 = "jdsj3290q48wu%#@%slqr";

        [System.Diagnostics.DebuggerStepThrough]
        public static string Encrypt(string plainText)
        {
            string PassPhrase = sWord1;
            string SaltValue = sWord2;
            string InitVector = sWord3;
            Byte[] InitVectorBytes = Encoding.ASCII.GetBytes(InitVector);
            Byte[] SaltValueBytes = Encoding.ASCII.GetBytes(SaltValue);
            Byte[] PlainTextBytes = Encoding.UTF8.GetBytes(plainText);
            PasswordDeriveBytes password = new PasswordDeriveBytes(PassPhrase, SaltValueBytes);
            byte[] KeyBytes = password.GetBytes(ResourceBlob.ReadInt32(520));
            RijndaelManaged SymmetricKey = new RijndaelManaged();
            SymmetricKey.Mode = CipherMode.CBC;
            // Zero padding fills the last block with 0x00 bytes. For example, a 5-byte input
            // becomes one 16-byte block at the default 128-bit block size, which Base64 encodes to
            // 24 characters; Decrypt strips these zeros afterwards.
            SymmetricKey.Padding = PaddingMode.Zeros;
            ICryptoTransform Encryptor = SymmetricKey.CreateEncryptor(KeyBytes, InitVectorBytes);
            byte[] CipherTextBytes;
            using (MemoryStream MemStream = new MemoryStream())
            {
                using (CryptoStream CryptoStream = new CryptoStream(MemStream, Encryptor, CryptoStreamMode.Write))
                {
                    CryptoStream.Write(PlainTextBytes, 0, PlainTextBytes.Length);
                    CryptoStream.FlushFinalBlock();
                    // The array is taken only after FlushFinalBlock has padded and written the
                    // last partial block; taking it earlier would lose that block.
                    CipherTextBytes = MemStream.ToArray();
                    CryptoStream.Close();
                }
                MemStream.Close();
            }
            return Convert.ToBase64String(CipherTextBytes);
        }

        [System.Diagnostics.DebuggerStepThrough]
        public static string Decrypt(string encryptedText)
        {
            string PassPhrase = sWord1;
            string SaltValue = sWord2;
            string InitVector = sWord3;
            byte[] CipherTextBytes = Convert.FromBase64String(encryptedText);
            byte[] SaltValueBytes = Encoding.ASCII.GetBytes(SaltValue);
            byte[] KeyBytes = new PasswordDeriveBytes(PassPhrase, SaltValueBytes).GetBytes(ResourceBlob.ReadInt32(540));
            RijndaelManaged SymmetricKey = new RijndaelManaged();
            SymmetricKey.Mode = CipherMode.CBC;
            SymmetricKey.Padding = PaddingMode.Zeros;
            ICryptoTransform Decryptor = SymmetricKey.CreateDecryptor(KeyBytes, Encoding.ASCII.GetBytes(InitVector));
            using (MemoryStream MemStream = new MemoryStream(CipherTextBytes))
            {
                using (CryptoStream CryptoStream = new CryptoStream(MemStream, Decryptor, CryptoStreamMode.Read))
                {
                    // Ciphertext is never shorter than the plaintext, so a buffer of the
                    // ciphertext's length is big enough, and one Read call is expected to fill it.
                    byte[] PlainTextBytes = new byte[CipherTextBytes.Length];
                    int ByteCount = CryptoStream.Read(PlainTextBytes, 0, PlainTextBytes.Length);
                    MemStream.Close();
                    CryptoStream.Close();
                    // Trimming removes the padding zeros, and with them any NUL characters the
                    // original text really ended with.
                    return Encoding.UTF8.GetString(PlainTextBytes, 0, ByteCount).TrimEnd("\0".ToCharArray());
                }
            }
        }
    }
}

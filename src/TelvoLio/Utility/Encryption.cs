namespace TelvoLio.Utility
{
    /// <summary>
    /// Encrypts and decrypts the stored e-mail password: the same cipher the mail settings use
    /// (TelvoLio.Models.MailMessage_Model reads the password back with its Decrypt).
    /// </summary>
    public static class Encryption
    {
        public static string Encrypt(string plainText)
        {
            if (string.IsNullOrEmpty(plainText)) return string.Empty;
            return TelvoLio.Models.MailMessage_Model.Encrypt(plainText);
        }

        /// <summary>An empty stored value (no password set yet) stays empty.</summary>
        public static string Decrypt(string cipherText)
        {
            if (string.IsNullOrEmpty(cipherText)) return string.Empty;
            return TelvoLio.Models.MailMessage_Model.Decrypt(cipherText);
        }
    }
}

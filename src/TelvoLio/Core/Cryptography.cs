using System;

namespace TelvoLio.Core
{
    /// <summary>
    /// Keyed decryption of stored values (Global.ConnectString, the gunsmith licence tokens). The cipher behind the key
    /// is not told by any caller, so the call says so plainly.
    /// </summary>
    public static class Cryptography
    {
        public static string Decrypt(string cipherText, string key)
        {
            throw new NotSupportedException("Cryptography.Decrypt(text, key) is not shipped");
        }
    }
}

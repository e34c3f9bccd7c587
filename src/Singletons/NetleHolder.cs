namespace Singletons
{
    /// <summary>
    /// Encrypts a text with the program's cipher (the stored passwords).
    /// </summary>
    internal static partial class NetleHolder
    {
        public static string Call(string text) { return TelvoLio.Utility.Encryption.Encrypt(text); }
        public static string Invoke(string text) { return TelvoLio.Utility.Encryption.Encrypt(text); }
    }
}

namespace TelvoLio.Seller
{
    /// <summary>The SymmetricCore service the signature step hands the record to.</summary>
    internal static class SymmetricCore
    {
        /// <summary>True when a SymmetricCore process runs on this machine.</summary>
        public static bool IsSymmetricRunning()
        {
            return DBConnect.isRunning("SymmetricCore");
        }
    }
}

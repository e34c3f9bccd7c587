namespace TelvoLio.Seller
{
    /// <summary>Switches the 4473 seller window reads when it saves: options of the signed-in user (user settings), off when not stored.</summary>
    internal static class AppSettings
    {
        /// <summary>Signatures are taken through the SymmetricCore service (f4473seller.ProcessFirearms's SaveForm).</summary>
        public static bool UsingSymmetricCore
        {
            get { return UserManager.GetOption("UsingSymmetricCore", 0); }
        }

        /// <summary>Firearms with no unknown attributes are moved to a 4473 of their own when the form is saved.</summary>
        public static bool TransferNCHIP
        {
            get { return UserManager.GetOption("TransferNCHIP", 0); }
        }
    }
}

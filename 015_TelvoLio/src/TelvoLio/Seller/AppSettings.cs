using System;

namespace TelvoLio.Seller
{
    /// <summary>Switches the 4473 seller window reads when it saves: their source is not shipped.</summary>
    internal static class AppSettings
    {
        public static bool UsingSymmetricCore
        {
            get { throw new NotSupportedException("AppSettings.UsingSymmetricCore: its source is not shipped"); }
        }

        public static bool TransferNCHIP
        {
            get { throw new NotSupportedException("AppSettings.TransferNCHIP: its source is not shipped"); }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;

namespace TelvoLio.Seller
{
    /// <summary>Signature pad and sale database switches of the signature step: their source is not shipped.</summary>
    internal static class Config
    {
        public static bool SignaturePadConnected
        {
            get { throw new NotSupportedException("Config.SignaturePadConnected: its source is not shipped"); }
        }

        public static bool SellDBConnection
        {
            get { throw new NotSupportedException("Config.SellDBConnection: its source is not shipped"); }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;

namespace TelvoLio.Seller
{
    /// <summary>Builds the transfer firearm of the current record (the CTFirearm made from a saved transfer form).</summary>
    internal static class SellerData
    {
        public static CTFirearm GetCurrentTransferFirearm(CTTempFirearm_Model firearm, CT4473 transfer, F4473 form)
        {
            return new CTFirearm(firearm, transfer, form);
        }
    }
}

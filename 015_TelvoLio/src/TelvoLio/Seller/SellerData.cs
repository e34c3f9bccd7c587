using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;

namespace TelvoLio.Seller
{
    /// <summary>Builds the transfer firearm of the current record: not known from its callers.</summary>
    internal static class SellerData
    {
        public static CTFirearm GetCurrentTransferFirearm(CTTempFirearm_Model firearm, CT4473 transfer, F4473 form)
        {
            throw new NotSupportedException("SellerData.GetCurrentTransferFirearm: its target is not known from its callers");
        }
    }
}

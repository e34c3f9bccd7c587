using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;

namespace TelvoLio.Seller
{
    /// <summary>Whether the current item is a firearm: not known from its callers.</summary>
    internal static class FirearmOrAttachment
    {
        public static bool IsFirearm()
        {
            throw new NotSupportedException("FirearmOrAttachment.IsFirearm: its target is not known from its callers");
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;

namespace TelvoLio.Seller
{
    /// <summary>The state of the SymmetricCore service the signature step depends on: not shipped.</summary>
    internal static class SymmetricCore
    {
        public static bool IsSymmetricRunning()
        {
            throw new NotSupportedException("SymmetricCore.IsSymmetricRunning: the service check is not shipped");
        }
    }
}

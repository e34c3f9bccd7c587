using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;

namespace TelvoLio.Seller
{
    /// <summary>Short status texts of the 4473 records: not shipped.</summary>
    internal static class F4473ISBN
    {
        public static string[] trans4473statusShort { get { throw new NotSupportedException("F4473ISBN.trans4473statusShort: the texts are not shipped"); } }
    }
}

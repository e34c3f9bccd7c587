using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;

namespace TelvoLio.Seller
{
    /// <summary>Parsing help of the 4473 seller window.</summary>
    internal static class DataTypeExtensions
    {
        public static bool TryParse(string text, out DateTime value)
        {
            return DateTime.TryParse(text, out value);
        }
    }
}

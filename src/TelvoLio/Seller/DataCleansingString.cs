using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;

namespace TelvoLio.Seller
{
    /// <summary>Text checks of the 4473 seller window.</summary>
    internal static class DataCleansingString
    {
        /// <summary>True when a stored setting text is empty or blank.</summary>
        public static bool connectionStringIsEmpty(string text)
        {
            return string.IsNullOrWhiteSpace(text);
        }
    }
}

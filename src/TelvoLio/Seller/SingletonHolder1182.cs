using System;
using System.Data;
using DevComponents.DotNetBar.SuperGrid;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TelvoLio.Controls;
using TelvoLio.Models;

namespace TelvoLio.Seller
{
    // Helper call of the 4473 seller window (F4473Seller).
    internal static class SingletonHolder1182
    {
        public static string Call(string a, string b) => string.Concat(a, b);
        public static void Invoke(DataRow row, string column, object value) => row[column] = value;  // as in src/TelvoLio/NFA/SingletonHolder1182.cs
    }
}

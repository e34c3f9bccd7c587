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
    internal static class SingletonHolder015
    {
        public static void Invoke(Status_Model status, int value) => status.status = value;
        public static string Invoke(string text, string oldValue, string newValue) => text.Replace(oldValue, newValue);  // as in src/TelvoLio/NFA/SingletonHolder015.cs
    }
}

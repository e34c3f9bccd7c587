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
    // Helper call of the 4473 seller window: stores the 4473's exception document to the nonimmigrant alien prohibition (NAP_DocumentType).
    internal static class FileHolder
    {
        public static void Invoke(F4473 form, string value) => form.NAP_DocumentType = value;
    }
}

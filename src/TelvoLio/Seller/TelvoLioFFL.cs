using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;

namespace TelvoLio.Seller
{
    /// <summary>Opens the program's data access (TelvoLioFFL.Get.DataProvider.DataAccess()).</summary>
    internal static class TelvoLioFFL
    {
        public static class Get
        {
            public static class DataProvider
            {
                public static TelvoLio.DataAccess DataAccess()
                {
                    return new TelvoLio.DataAccess();
                }
            }
        }
    }
}

using System;
using System.Data;

namespace TelvoLio.GunsmithDated
{
    /// <summary>
    /// The choices the dated gunsmith report window was opened with (FullFFL, StoreInfo, DROS), read again when it
    /// loads, and the program options it reads (written from its caller, ReportGSDatedEllavan): stored settings of
    /// the program (the settings table), each read as a number.
    /// </summary>
    public static class Options
    {
        public static bool FullFFL { get; set; }

        /// <summary>Store row(s) with DCCCCD, FFLNUMBER and LicenseType columns.</summary>
        public static DataTable StoreInfo { get; set; }

        public static bool DROS { get; set; }

        /// <summary>DRO book: acquisitions opted in (non-zero).</summary>
        public static int DROBookoptIn { get { return Stored("DROBookoptIn"); } }

        /// <summary>DRO book: dispositions opted in (non-zero).</summary>
        public static int DROBookoptOut { get { return Stored("DROBookoptOut"); } }

        /// <summary>Report windows are double-buffered (non-zero).</summary>
        public static int SMOOTHPanels { get { return Stored("SMOOTHPanels"); } }

        /// <summary>Report windows stay out of the taskbar (non-zero).</summary>
        public static int BookInTaskBar { get { return Stored("BookInTaskBar"); } }

        /// <summary>The stored setting of that name as a number: its whole number, 1 for a yes ("True"), else 0 (also when none is stored).</summary>
        private static int Stored(string name)
        {
            using (DataAccess data = new DataAccess())
            {
                string value = data.GetSettingByName(name) ?? string.Empty;
                int number;
                return int.TryParse(value.Trim(), out number) ? number : (value.ToBool() ? 1 : 0);
            }
        }
    }
}

using System;
using System.Data;

namespace TelvoLio.GunsmithDated
{
    /// <summary>
    /// The choices the dated gunsmith report window was opened with (FullFFL, StoreInfo, DROS), read again when it
    /// loads, and the program options it reads (written from its caller, ReportGSDatedEllavan). Where the program
    /// keeps those options is not shipped and cannot be worked out from the caller.
    /// </summary>
    public static class Options
    {
        public static bool FullFFL { get; set; }

        /// <summary>Store row(s) with DCCCCD, FFLNUMBER and LicenseType columns.</summary>
        public static DataTable StoreInfo { get; set; }

        public static bool DROS { get; set; }

        /// <summary>DRO book: acquisitions opted in (non-zero).</summary>
        public static int DROBookoptIn { get { return NotShipped("DROBookoptIn"); } }

        /// <summary>DRO book: dispositions opted in (non-zero).</summary>
        public static int DROBookoptOut { get { return NotShipped("DROBookoptOut"); } }

        /// <summary>Report windows are double-buffered (non-zero).</summary>
        public static int SMOOTHPanels { get { return NotShipped("SMOOTHPanels"); } }

        /// <summary>Report windows stay out of the taskbar (non-zero).</summary>
        public static int BookInTaskBar { get { return NotShipped("BookInTaskBar"); } }

        private static int NotShipped(string name)
        {
            throw new NotSupportedException("Options." + name + ": where this option is kept is not shipped");
        }
    }
}

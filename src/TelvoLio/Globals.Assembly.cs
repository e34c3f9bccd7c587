using System.Collections.Generic;
using System.Data;

namespace TelvoLio
{
    /// <summary>
    /// The session values the assembly acquisition window (AssemblyAcquire.BaseForm) is opened with
    /// and keeps for its controls (written from its constructor).
    /// </summary>
    public static partial class Globals
    {
        public static bool ReplFull { get; set; }

        public static bool StickyDate { get; set; }

        public static bool DYMO { get; set; }

        public static int IDNumber { get; set; }

        public static List<string> BorderStates { get; set; }

        public static DataTable StoreInfoDT { get; set; }

        public static bool Sound { get; set; }

        public static bool DROS { get; set; }

        public static string MachineID { get; set; }

        public static string Restored { get; set; }

        public static bool Connected { get; set; }
    }
}

namespace TelvoLio.ManControls
{
    /// <summary>
    /// The run mode of the manufacturing screens. It starts as User; in Admin mode the drop-downs
    /// keep text that is not in their lists. The windows that open with the program's start values
    /// (restored database, DYMO label printer in use, machine id) store them here.
    /// </summary>
    public static class Program
    {
        public static ErrorHandler.ProgramRunModeEnum ProgramRunMode { get; set; } = ErrorHandler.ProgramRunModeEnum.User;

        /// <summary>The restored-database value the opening window was given.</summary>
        public static string Restored { get; set; } = string.Empty;

        /// <summary>True when the DYMO label printer is used (kept in Global._DYMO).</summary>
        public static bool dymo { get { return Global._DYMO; } set { Global._DYMO = value; } }

        /// <summary>The machine id the opening window was given (kept in Global._machine_id).</summary>
        public static string machineID { get { return Global._machine_id; } set { Global._machine_id = value; } }

        /// <summary>Shows the extra (trace/collapse) tools of the reports; off unless set.</summary>
        public static bool SuperAccess { get; set; }
    }
}

namespace TelvoLio.Dispositions
{
    /// <summary>
    /// The session values the gunsmith return window hands to the windows it refreshes (as GSReturn
    /// hands them through its helper calls: Inquiry(UseDROS, Restored, DYMO) and
    /// ReferenceReport(Restored, DYMO, MachineID)), and the signed-in user's name it logs.
    /// </summary>
    internal static class LogInfo
    {
        /// <summary>Whether DROS is used (Global._UseDROS).</summary>
        public static bool UserId => Global._UseDROS;

        /// <summary>The restored-database value of the session (Global.Restored).</summary>
        public static string DBConnect => Global.Restored;

        /// <summary>Whether the DYMO label printer is used (Global._DYMO).</summary>
        public static bool Settings => Global._DYMO;

        /// <summary>The machine id of the session (Global._machine_id).</summary>
        public static string UserInfo => Global._machine_id;

        /// <summary>The signed-in user's name (Global._UserName).</summary>
        public static string UserName => Global._UserName;
    }
}

namespace TelvoLio
{
    /// <summary>
    /// The session values the FFL disposition window hands to the windows it refreshes, under the names it reads them
    /// (as the other disposition windows hand them: Inquiry(UseDROS, Restored, DYMO) and ReferenceReport(Restored,
    /// DYMO, MachineID)), the parts of its removal alert and the administrators' role name.
    /// </summary>
    public partial class Global
    {
        /// <summary>Whether DROS is used (_UseDROS), the inquiry window's first value.</summary>
        public static bool NFAFolder => _UseDROS;

        /// <summary>The restored-database value of the session (Restored).</summary>
        public static string Database => Restored;

        /// <summary>Whether the DYMO label printer is used (_DYMO).</summary>
        public static bool DataConnection => _DYMO;

        /// <summary>The machine id of the session (_machine_id), the vendor report's third value.</summary>
        public static string FFLNumber => _machine_id;

        /// <summary>The indent before an item named in an alert.</summary>
        public const string Spacing = "    ";

        /// <summary>The mark after an item named in an alert.</summary>
        public const string Bullet = " \u2022";

        /// <summary>The role of the users who administer the program (General.Role).</summary>
        public const string AdminRoleName = "Admin";
    }
}

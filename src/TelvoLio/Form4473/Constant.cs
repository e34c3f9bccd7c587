namespace TelvoLio.Form4473
{
    /// <summary>Query texts of the manual 4473 window.</summary>
    internal static class Constant
    {
        internal static class WS4473
        {
            /// <summary>
            /// The firearms put on the manual 4473 (its TempFirearm rows; @para_int_1 is the form's id), in the columns
            /// the window reads by position: the firearm's id, then its serial number. The status the window passes
            /// (@para_int_2, its Manual kind) has no column on these rows.
            /// </summary>
            public static string selElicitationWhereStatus
            {
                get { return "SELECT [Firearm_ID], [SerialNumber], [Manufacturer], [Model], [Caliber], [Type], [ATFFirearmTypeID] FROM [dbo].[TempFirearm] WHERE [current4473id] = @para_int_1 ORDER BY [ID]"; }
            }
        }
    }
}

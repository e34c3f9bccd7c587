namespace TelvoLio.OutsideProcesses
{
    /// <summary>
    /// The columns of an outside-process send record: work order, package, outside purchase order,
    /// operation code and name, product line, where it was delivered and when it was made.
    /// </summary>
    internal static class ColumnName
    {
        public const string CreatedOn = "CreatedOn";
        public const string WONo = "WONo";
        public const string PKGNo = "PKGNo";
        public const string OPONo = "OPONo";
        public const string OPCode = "OPCode";
        public const string OPName = "OPName";
        public const string ProductLine = "ProductLine";
        public const string DeliveredTo = "DeliveredTo";
    }

    /// <summary>
    /// The searches of the send window by kind of work (run through SqlDataAccess.FillPagedTable).
    /// </summary>
    internal static class FilterTypes
    {
        /// <summary>The outside operation of a package (work that adds no production of its own).</summary>
        public const string NonProductiveLabor = "NonProductiveLabor";
    }

    internal static class DateTimeExtensions
    {
        /// <summary>The date as people read it (short date of the current culture).</summary>
        public static string ToReadableString(this System.DateTime value) => value.ToShortDateString();
    }
}

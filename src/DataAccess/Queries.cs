using System;

namespace DataAccess
{
    /// <summary>
    /// Names the manufacturing data access uses: its catalog, the four parameter names every paged
    /// query gets (the same names DBConnect.Select gives), the log source of its errors and the
    /// part-number column. The statements read by index (GetDefaultQueryValue) are a hidden table
    /// that is not shipped.
    /// </summary>
    internal static class Queries
    {
        public const string DatabaseName = "manufacturing";
        public const string FirstNumberParameter = "@para_int_1";
        public const string SecondNumberParameter = "@para_int_2";
        public const string FirstTextParameter = "@para_string_1";
        public const string SecondTextParameter = "@para_string_2";
        public const string TransactionCheckAndIssue = "TransactionCheckAndIssue";
        public const string NoFrameKitReceiver = "NoFrameKitReceiver";

        public static string GetDefaultQueryValue(int index)
        {
            throw new NotSupportedException("hidden table Queries is not shipped (index " + index + ")");
        }
    }
}

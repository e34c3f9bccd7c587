using System;

namespace TelvoLio.Utility
{
    /// <summary>Column names, marks and answer texts of the 4473 and QuickBooks windows: kept in a table that is not shipped.</summary>
    public static class StringConstants
    {
        public static string CHECKED_MARK { get { return Hidden("CHECKED_MARK"); } }
        public static string YES { get { return Hidden("YES"); } }
        public static string NO { get { return Hidden("NO"); } }
        public static string MALE { get { return Hidden("MALE"); } }
        public static string FEMALE { get { return Hidden("FEMALE"); } }
        public static string FULLNAME { get { return Hidden("FULLNAME"); } }
        public static string REASON { get { return Hidden("REASON"); } }
        public static string CSTREET1 { get { return Hidden("CSTREET1"); } }
        public static string CSTREET2 { get { return Hidden("CSTREET2"); } }
        public static string CCITY { get { return Hidden("CCITY"); } }
        public static string CSTATE { get { return Hidden("CSTATE"); } }
        public static string CZIPCODE { get { return Hidden("CZIPCODE"); } }
        public static string mCONNECTING_TO_QUICKBOOKS { get { return Hidden("mCONNECTING_TO_QUICKBOOKS"); } }

        private static string Hidden(string name)
        {
            throw new NotSupportedException("hidden table Utility.StringConstants is not shipped (index " + name + ")");
        }
    }
}

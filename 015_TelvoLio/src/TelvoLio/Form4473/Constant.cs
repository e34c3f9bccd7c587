using System;

namespace TelvoLio.Form4473
{
    /// <summary>Query texts of the manual 4473 window: not shipped.</summary>
    internal static class Constant
    {
        internal static class WS4473
        {
            public static string selElicitationWhereStatus
            {
                get { throw new NotSupportedException("Constant.WS4473.selElicitationWhereStatus: the query is not shipped"); }
            }
        }
    }
}

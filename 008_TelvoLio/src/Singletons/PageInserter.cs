using System;

namespace TelvoLio.Dispositions
{
    // Helper call: inserts the QuickBooks record of a gunsmith return and returns its id. The
    // statement it runs is not in the project and cannot be worked out from its callers.
    internal static partial class PageInserter
    {
        public static int Invoke(DBConnect db, string reference, string text1, string text2, string code, string amount, string text3, string remarks, string status)
        {
            throw new NotSupportedException("PageInserter: the statement of the gunsmith return's QuickBooks record is not shipped");
        }
    }
}

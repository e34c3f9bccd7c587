using System;

namespace DataAccess
{
    // Helper call: a row value as a date (Convert.ToDateTime), as the DatabaseGateway twin of SqlDataAccess.Save converts the same fields.
    internal static class Holder68
    {
        public static DateTime Invoke(object value) => Convert.ToDateTime(value);
    }
}

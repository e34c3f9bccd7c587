using System;

namespace DataAccess
{
    // Helper call: a row value as a whole number (Convert.ToInt32), as the DatabaseGateway twin of SqlDataAccess.Save converts the same fields.
    internal static class InstanceHolder0982
    {
        public static int Invoke(object value) => Convert.ToInt32(value);
    }
}

using System;
using System.Data;
using System.Data.SqlClient;

namespace Singletons
{
    /// <summary>
    /// Reads a whole number from its text.
    /// </summary>
    internal static class InstanceHolder1347
    {
        public static int Invoke(string text)
        {
            return Convert.ToInt32(text);
        }
    }
}

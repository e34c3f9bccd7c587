using System;

namespace DataAccess
{
    // Helper call: the message of an exception.
    internal static class InstanceHolder030
    {
        public static string Invoke(Exception ex) => ex.Message;
    }
}

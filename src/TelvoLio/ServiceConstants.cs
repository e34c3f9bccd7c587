using System;
using System.Net.Sockets;

namespace TelvoLio
{
    /// <summary>
    /// Constants Global uses (written from its callers). The socket kind is that of a TCP connection; the switches are
    /// off until set; the key that decrypts the stored connection string is not shipped.
    /// </summary>
    public static class ServiceConstants
    {
        public static readonly SocketType SocketType = SocketType.Stream;
        public static readonly ProtocolType IPProtocolTCP = ProtocolType.Tcp;

        /// <summary>Whether the integration connection is used.</summary>
        public static bool UseIntegration = false;

        /// <summary>Whether manufacturing is on when the session has not chosen it.</summary>
        public static bool Enablemanufacturing = false;

        /// <summary>The Windows event log Global.WriteToEventLog writes to.</summary>
        public static string LogName = "Application";

        /// <summary>The date format of dates compared as text.</summary>
        public static string SQLDateFormat = "yyyy-MM-dd";

        /// <summary>The key of the stored connection string: not shipped.</summary>
        public static string TelvoLioKey
        {
            get { throw new NotSupportedException("hidden table ServiceConstants is not shipped (index TelvoLioKey)"); }
        }
    }
}

// Stand-in for the SMO exception types (Microsoft.SqlServer.Management.Smo; see the project file for why).
using System;

namespace Microsoft.SqlServer.Management.Smo
{
    public class SmoException : Exception
    {
        public SmoException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>An operation (backup, restore) failed; the server's error is the inner exception.</summary>
    public class FailedOperationException : SmoException
    {
        public FailedOperationException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>The server could not be asked (e.g. no connection could be made).</summary>
    public class ServiceRequestException : SmoException
    {
        public ServiceRequestException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}

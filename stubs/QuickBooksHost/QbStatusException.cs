// Stand-in for QuickBooks (the host behind QuickBooksConnector): a request that QuickBooks answers with an error status.
using System;

namespace QuickBooksHost
{
    /// <summary>Carries a qbXML status code and message back to the response of the failing request.</summary>
    public sealed class QbStatusException : Exception
    {
        public int Code { get; private set; }

        public QbStatusException(int code, string message) : base(message)
        {
            Code = code;
        }
    }
}

using System;
using System.Data.Common;

namespace System.Data.CData.QuickBooks
{
    /// <summary>
    /// The error the provider's ADO.NET classes throw (made by ErrorFactory2); ErrorCode is the provider's error number
    /// (e.g. 200 already open, 240 no connection, 500 could not execute) or the QuickBooks status code.
    /// </summary>
    public class QuickBooksException : DbException
    {
        public QuickBooksException(string message, int errorCode)
            : base(message, errorCode)
        {
        }

        public QuickBooksException(string message, int errorCode, Exception innerException)
            : base(message, innerException)
        {
            HResult = errorCode;
        }
    }
}

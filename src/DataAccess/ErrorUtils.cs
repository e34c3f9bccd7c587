using System;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;

namespace DataAccess
{
    // The text of an exception as it is logged: its message followed by those of its inner exceptions.
    internal static class ErrorUtils
    {
        public static string GetExceptionMessage(Exception exception)
        {
            string message = exception.Message;
            for (Exception inner = exception.InnerException; inner != null; inner = inner.InnerException)
                message += Environment.NewLine + inner.Message;
            return message;
        }
    }
}

using System;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;

namespace DataAccess
{
    // The source line of the caller, written as the event id of a logged error.
    internal static class ErrorFile
    {
        public static int Line([CallerLineNumber] int line = 0) => line;
    }
}

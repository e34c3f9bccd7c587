using System;

namespace TelvoLio
{
    /// <summary>
    /// Handles an exception a database call caught: writes it to the error log.
    /// </summary>
    public static class MainClass
    {
        public static void CatchException(Exception exception, string message, int eventId)
        {
            ErrorLog.Write(message + ": " + exception, "DBConnect", eventId);
        }
    }
}

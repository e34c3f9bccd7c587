namespace TelvoLio
{
    /// <summary>
    /// Writes a database error, with where it happened and its number, to the program's error log.
    /// </summary>
    public static class ErrorLog
    {
        public static void Write(string message, string source, int eventId)
        {
            ErrorLogger.AddtoLog(source + " (" + eventId + "): " + message);
        }

        public static void WriteError(string message, string source, int eventId)
        {
            Write(message, source, eventId);
        }
    }
}

namespace TelvoLio
{
    /// <summary>
    /// Writes an error, with where it happened and its number, to the program's error log.
    /// </summary>
    public static class Log
    {
        public static void add(string message, string source, int eventId)
        {
            ErrorLog.Write(message, source, eventId);
        }

        public static void Exception(string message, string source, int eventId)
        {
            ErrorLog.Write(message, source, eventId);
        }
    }
}

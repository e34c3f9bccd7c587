namespace TelvoLio
{
    /// <summary>
    /// Writes an error, with where it happened and its number, to the program's error log.
    /// </summary>
    public static class clsLog
    {
        public static void AddLog(string message, string source, int eventId)
        {
            ErrorLog.Write(message, source, eventId);
        }
    }
}

namespace TelvoLio.DBUpdate.Classes
{
    /// <summary>
    /// Writes what an update runs to the program's log.
    /// </summary>
    internal static class StringUtil
    {
        public static void WriteEvent(string title, string text)
        {
            ErrorLogger.AddtoLog(title + ": " + text);
        }
    }
}

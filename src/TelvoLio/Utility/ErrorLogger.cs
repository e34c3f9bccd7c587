namespace TelvoLio.Utility
{
    /// <summary>Writes a failure and its details to the program's error log (TelvoLio.ErrorLogger).</summary>
    public static class ErrorLogger
    {
        public static void LogError(string message, string details)
        {
            TelvoLio.ErrorLogger.AddtoLog(string.IsNullOrEmpty(details) ? message : message + " " + details);
        }
    }
}

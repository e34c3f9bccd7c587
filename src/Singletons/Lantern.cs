using TelvoLio;

namespace Singletons
{
    /// <summary>
    /// Writes a message to the error log.
    /// </summary>
    internal static class Lantern
    {
        public static void Call(string message)
        {
            ErrorLogger.AddtoLog(message);
        }
    }
}

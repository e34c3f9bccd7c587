namespace Singletons
{
    /// <summary>
    /// Writes a message of the remote service to the program's log (as Lantern does with the next one).
    /// </summary>
    internal static partial class InstanceHolder0922
    {
        public static void Call(string message) { TelvoLio.ErrorLogger.AddtoLog(message); }
    }
}

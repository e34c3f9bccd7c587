namespace Singletons
{
    /// <summary>
    /// Keeps the session's number (Globals.SessionId).
    /// </summary>
    internal static partial class InstanceHolder0292
    {
        public static void Run(int sessionId) { TelvoLio.Globals.SessionId = sessionId; }
    }
}

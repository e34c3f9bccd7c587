using TelvoLio;

namespace Singletons
{
    /// <summary>
    /// The restored-database marker of the session.
    /// </summary>
    internal static class StaticHolder136
    {
        public static string Invoke()
        {
            return Global.Restored;
        }

        public static string Get()
        {
            return Global.Restored;
        }
    }
}

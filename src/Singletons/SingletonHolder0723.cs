using TelvoLio;

namespace Singletons
{
    /// <summary>
    /// Keeps the signed-in user id for the session.
    /// </summary>
    internal static class SingletonHolder0723
    {
        public static void Run(int userId)
        {
            Global._user_id = userId;
        }
    }
}

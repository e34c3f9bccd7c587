
namespace Singletons
{
    /// <summary>
    /// Makes the sign-in dialog.
    /// </summary>
    internal static class InstanceHolder1238
    {
        public static TelvoLio.Security.UserLogin Run(string lastUserId)
        {
            return new TelvoLio.Security.UserLogin(lastUserId);
        }
    }
}

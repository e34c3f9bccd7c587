namespace TelvoLio.Dispositions
{
    // Helper call: connects QuickBooks for the user's session before a QuickBooks step; the session's connected state (Global._QuickBooksConnected) follows the connection test.
    internal static partial class SessionGuard
    {
        public static void Call(int userId) => Invoke(userId);
        public static void Invoke(int userId)
        {
            using (Singletons.QuickBooksGateway gateway = new Singletons.QuickBooksGateway())
            {
                Global._QuickBooksConnected = gateway.TestConnection();
            }
        }
    }
}

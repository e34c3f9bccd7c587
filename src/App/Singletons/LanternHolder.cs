namespace App.Singletons
{
    // Helper call: the signed-in user's id (Global._user_id), whose summary BuildReport reads.
    internal static class LanternHolder
    {
        public static int Invoke() => TelvoLio.Global._user_id;
    }
}

namespace TelvoLio.Dispositions
{
    // Helper call: the signed-in user (Global._user_id).
    internal static partial class ActiveUser
    {
        public static int Call() => Global._user_id;
        public static int Invoke() => Global._user_id;
    }
}

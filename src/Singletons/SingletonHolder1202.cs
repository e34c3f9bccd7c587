// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder1202
    {
        public static void SetUserId(int a0) { TelvoLio.Global._user_id = a0; }
    }
}

// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder003
    {
        public static string GetSetting(TelvoLio.DBConnect a0, string a1) { return a0.GetSetting(a1); }
    }
}

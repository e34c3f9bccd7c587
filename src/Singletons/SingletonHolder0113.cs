// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class SingletonHolder0113
    {
        public static string Call(string a0) { return a0.Trim(); }
    }
}

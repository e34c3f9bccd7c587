// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class SingletonHolder73
    {
        public static bool Call(string a0, string a1) { return a0.Contains(a1); }
    }
}

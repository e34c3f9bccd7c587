// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class SingletonHolder1307
    {
        public static string Invoke(string a0, string a1, string a2) { return string.Concat(a0, a1, a2); }
    }
}

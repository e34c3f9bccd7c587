// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class Marker065
    {
        public static string Call(string a0, string a1, string a2) { return a0.Replace(a1, a2); }
    }
}

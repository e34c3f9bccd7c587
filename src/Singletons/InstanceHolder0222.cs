// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class InstanceHolder0222
    {
        public static string Invoke(string a0, string a1) { return string.Format(a0, a1); }
    }
}

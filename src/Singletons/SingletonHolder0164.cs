// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class SingletonHolder0164
    {
        public static void Invoke(string a0, int a1, string a2) { System.Diagnostics.Debug.WriteLine(string.Format(a0, a1, a2)); }
    }
}

// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder0553
    {
        public static void Call(System.ComponentModel.IContainer a0) { a0.Dispose(); }
        public static void Call(System.IDisposable a0) { a0.Dispose(); }
        public static void Invoke(System.Collections.Generic.IEnumerator<string> a0) { a0.Dispose(); }
    }
}

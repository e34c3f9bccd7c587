// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder099
    {
        public static System.Runtime.InteropServices.GCHandle Alloc(byte[] a0, System.Runtime.InteropServices.GCHandleType a1) { return System.Runtime.InteropServices.GCHandle.Alloc(a0, a1); }
        public static System.Runtime.InteropServices.GCHandle Call(byte[] a0, System.Runtime.InteropServices.GCHandleType a1) { return System.Runtime.InteropServices.GCHandle.Alloc(a0, a1); }
        public static System.Runtime.InteropServices.GCHandle Execute(byte[] a0, System.Runtime.InteropServices.GCHandleType a1) { return System.Runtime.InteropServices.GCHandle.Alloc(a0, a1); }
    }
}

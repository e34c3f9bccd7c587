// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder0782
    {
        public static System.IntPtr AddressOf(ref System.Runtime.InteropServices.GCHandle a0) { return a0.AddrOfPinnedObject(); }
        public static System.IntPtr Call(ref System.Runtime.InteropServices.GCHandle a0) { return a0.AddrOfPinnedObject(); }
        public static System.IntPtr Execute(ref System.Runtime.InteropServices.GCHandle a0) { return a0.AddrOfPinnedObject(); }
    }
}

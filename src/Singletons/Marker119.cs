// Helper call class.
namespace Singletons
{
    internal static partial class Marker119
    {
        public static void Call(ref System.Runtime.InteropServices.GCHandle a0) { a0.Free(); }
        public static void Execute(ref System.Runtime.InteropServices.GCHandle a0) { a0.Free(); }
        public static void Free(ref System.Runtime.InteropServices.GCHandle a0) { a0.Free(); }
    }
}

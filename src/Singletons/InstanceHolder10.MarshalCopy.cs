// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder10
    {
        public static void Copy(System.IntPtr a0, byte[] a1, int a2, int a3) { System.Runtime.InteropServices.Marshal.Copy(a0, a1, a2, a3); }
        public static void Execute(System.IntPtr a0, byte[] a1, int a2, int a3) { System.Runtime.InteropServices.Marshal.Copy(a0, a1, a2, a3); }
    }
}

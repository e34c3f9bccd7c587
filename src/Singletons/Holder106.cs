namespace Singletons
{
    // Helper call: starts a process.
    internal static partial class Holder106
    {
        public static void Invoke(System.Diagnostics.Process process) => process.Start();
    }
}

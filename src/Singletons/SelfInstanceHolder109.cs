namespace Singletons
{
    // Helper call: a process's start settings.
    internal static partial class SelfInstanceHolder109
    {
        public static System.Diagnostics.ProcessStartInfo Invoke(System.Diagnostics.Process process) => process.StartInfo;
    }
}

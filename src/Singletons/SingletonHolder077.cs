namespace Singletons
{
    // Helper call: sets the arguments a process starts with.
    internal static partial class SingletonHolder077
    {
        public static void Invoke(System.Diagnostics.ProcessStartInfo info, string arguments) => info.Arguments = arguments;
    }
}

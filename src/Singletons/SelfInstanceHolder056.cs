namespace Singletons
{
    // Helper call: registers a handler for the domain's assembly-resolve requests.
    internal static partial class SelfInstanceHolder056
    {
        public static void Invoke(System.AppDomain domain, System.ResolveEventHandler handler) => domain.AssemblyResolve += handler;
    }
}

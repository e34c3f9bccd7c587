namespace Singletons
{
    // Helper call: registers a handler for the domain's resource-resolve requests.
    internal static partial class SingletonHolder059
    {
        public static void Invoke(System.AppDomain domain, System.ResolveEventHandler handler) => domain.ResourceResolve += handler;
    }
}

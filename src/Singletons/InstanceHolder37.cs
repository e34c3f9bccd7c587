namespace Singletons
{
    // Helper call: the folder the application domain runs from.
    internal static partial class InstanceHolder37
    {
        public static string Call(System.AppDomain domain) => domain.BaseDirectory;
        public static string Invoke(System.AppDomain domain) => domain.BaseDirectory;
    }
}

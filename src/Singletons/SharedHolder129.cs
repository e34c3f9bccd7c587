namespace Singletons
{
    // Helper call: the name a resolve request asks for.
    internal static partial class SharedHolder129
    {
        public static string Invoke(System.ResolveEventArgs args) => args.Name;
    }
}

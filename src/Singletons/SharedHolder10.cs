namespace Singletons
{
    // Helper call: the names of an assembly's manifest resources.
    internal static partial class SharedHolder10
    {
        public static string[] Invoke(System.Reflection.Assembly assembly) => assembly.GetManifestResourceNames();
    }
}

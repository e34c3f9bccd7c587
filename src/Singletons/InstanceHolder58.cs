namespace Singletons
{
    // Helper call: a manifest resource stream of an assembly.
    internal static partial class InstanceHolder58
    {
        public static System.IO.Stream Invoke(System.Reflection.Assembly assembly, string name) => assembly.GetManifestResourceStream(name);
    }
}

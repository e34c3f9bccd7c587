namespace Singletons
{
    // Helper call: an assembly's full name.
    internal static partial class SharedHolder78
    {
        public static string Invoke(System.Reflection.Assembly assembly) => assembly.FullName;
    }
}

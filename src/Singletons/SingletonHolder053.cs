namespace Singletons
{
    /// <summary>
    /// An assembly's version.
    /// </summary>
    internal static partial class SingletonHolder053
    {
        public static System.Version Apply(System.Reflection.AssemblyName name) { return name.Version; }
    }
}

namespace Singletons
{
    /// <summary>
    /// An assembly's name.
    /// </summary>
    internal static partial class InstanceHolder1039
    {
        public static System.Reflection.AssemblyName Apply(System.Reflection.Assembly assembly) { return assembly.GetName(); }
    }
}

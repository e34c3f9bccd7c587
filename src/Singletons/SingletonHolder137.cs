namespace Singletons
{
    // Helper call: loads an assembly by name.
    internal static partial class SingletonHolder137
    {
        public static System.Reflection.Assembly InvokeStatic(string name) => System.Reflection.Assembly.Load(name);
    }
}

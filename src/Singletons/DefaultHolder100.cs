namespace Singletons
{
    // Helper call: the running (executing) assembly.
    internal static partial class DefaultHolder100
    {
        public static System.Reflection.Assembly InvokeStatic() => System.Reflection.Assembly.GetExecutingAssembly();
    }
}

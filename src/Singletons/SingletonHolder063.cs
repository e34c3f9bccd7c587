namespace Singletons
{
    // Helper call: a new process object.
    internal static partial class SingletonHolder063
    {
        public static System.Diagnostics.Process InvokeStatic() => new System.Diagnostics.Process();
    }
}

namespace Singletons
{
    // Helper call: the type a type handle names.
    internal static partial class SingletonHolder058
    {
        public static System.Type Call(System.RuntimeTypeHandle handle) => System.Type.GetTypeFromHandle(handle);
    }
}

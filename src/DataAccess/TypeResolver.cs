namespace DataAccess
{
    // Helper call: the type of a type handle (typeof).
    internal static class TypeResolver
    {
        public static System.Type Create(System.RuntimeTypeHandle handle) => System.Type.GetTypeFromHandle(handle);
    }
}

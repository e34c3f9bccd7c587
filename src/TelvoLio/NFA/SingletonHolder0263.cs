using System;

namespace TelvoLio.NFA
{
    // Helper call: the type of a type handle.
    internal static class SingletonHolder0263
    {
        public static Type Execute(RuntimeTypeHandle handle) => Type.GetTypeFromHandle(handle);
    }
}

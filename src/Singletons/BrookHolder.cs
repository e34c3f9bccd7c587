using System;

namespace Singletons
{
    /// <summary>
    /// The type of a type handle. Partial: callers with other argument types add their forms in another part.
    /// </summary>
    internal static partial class BrookHolder
    {
        public static Type Invoke(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        public static Type Get(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        public static Type Run(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        public static Type Call(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }
    }
}

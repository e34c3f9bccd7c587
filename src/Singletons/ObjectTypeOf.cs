using System;

namespace Singletons
{
    /// <summary>
    /// The run-time type of a value.
    /// </summary>
    internal static class ObjectTypeOf
    {
        public static Type Call(object value)
        {
            return value.GetType();
        }

        public static Type Invoke(object value)
        {
            return value.GetType();
        }
    }
}

using System;

namespace Singletons
{
    /// <summary>
    /// Whether two types are the same type.
    /// </summary>
    internal static class SingletonHolder1304
    {
        public static bool Invoke(Type first, Type second)
        {
            return first == second;
        }

        public static bool Run(Type first, Type second)
        {
            return first == second;
        }

        public static bool Get(Type first, Type second)
        {
            return first == second;
        }
    }
}

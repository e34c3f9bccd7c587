using System;

namespace Singletons
{
    /// <summary>
    /// The value of an enumeration with a name.
    /// </summary>
    internal static partial class SelfHolder010
    {
        public static object Invoke(Type enumType, string name) { return Enum.Parse(enumType, name); }
    }
}

using System;

namespace Singletons
{
    /// <summary>
    /// The text of a yes/no value.
    /// </summary>
    internal static partial class InstanceHolder642
    {
        public static string Call(ref bool value) { return value.ToString(); }
        public static string Invoke(ref bool value) { return value.ToString(); }
        public static string Run(ref bool value) { return value.ToString(); }
    }
}

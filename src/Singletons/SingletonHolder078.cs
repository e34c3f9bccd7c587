using System;

namespace Singletons
{
    /// <summary>
    /// The text of a number.
    /// </summary>
    internal static partial class SingletonHolder078
    {
        public static string Call(ref int value) { return value.ToString(); }
        public static string Execute(ref int value) { return value.ToString(); }
        public static string Invoke(ref int value) { return value.ToString(); }
        public static string InvokeStatic(ref int value) { return value.ToString(); }
        public static string Run(ref int value) { return value.ToString(); }
    }
}

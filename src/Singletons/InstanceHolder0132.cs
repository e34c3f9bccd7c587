using System;

namespace Singletons
{
    /// <summary>
    /// A value as a whole number.
    /// </summary>
    internal static partial class InstanceHolder0132
    {
        public static int Invoke(object value) { return Convert.ToInt32(value); }
        public static int Call(object value) { return Convert.ToInt32(value); }
        public static int InvokeStatic(object value) { return System.Convert.ToInt32(value); }
    }
}

using System;

namespace Singletons
{
    /// <summary>
    /// Whether a text is null or empty.
    /// </summary>
    internal static partial class SingletonHolder0036
    {
        public static bool Call(string text) { return string.IsNullOrEmpty(text); }
        public static bool Execute(string text) { return string.IsNullOrEmpty(text); }
        public static bool Invoke(string text) { return string.IsNullOrEmpty(text); }
        public static bool InvokeStatic(string text) { return string.IsNullOrEmpty(text); }
        public static bool Run(string text) { return string.IsNullOrEmpty(text); }
    }
}

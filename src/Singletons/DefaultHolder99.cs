namespace Singletons
{
    // Helper call: whether a string is empty or missing.
    internal static partial class DefaultHolder99
    {
        public static bool Call(string text) => string.IsNullOrEmpty(text);
        public static bool Invoke(string text) => string.IsNullOrEmpty(text);
        public static bool Apply(string text) => string.IsNullOrEmpty(text);
        public static bool Evaluate(string text) => string.IsNullOrEmpty(text);
        public static bool InvokeStatic(string text) => string.IsNullOrEmpty(text);
        public static bool Run(string text) => string.IsNullOrEmpty(text);
    }
}

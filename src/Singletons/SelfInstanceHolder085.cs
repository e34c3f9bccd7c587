namespace Singletons
{
    // Helper call: a value as text.
    internal static partial class SelfInstanceHolder085
    {
        public static string Invoke(object value) => System.Convert.ToString(value);
        public static string Call(object value) => System.Convert.ToString(value);
    }
}

namespace Singletons
{
    // Helper call: the licence number rule of a current licence: the short number.
    internal static partial class ValidatorAlternativeSource
    {
        public static string Evaluate() => "Short";
        public static string Invoke() => "Short";
    }
}

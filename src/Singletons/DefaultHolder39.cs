namespace Singletons
{
    // Helper call: a flag as text.
    internal static partial class DefaultHolder39
    {
        public static string Call(ref bool value) => value.ToString();
    }
}

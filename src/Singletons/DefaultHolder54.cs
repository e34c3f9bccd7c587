namespace Singletons
{
    // Helper call: a number as text.
    internal static partial class DefaultHolder54
    {
        public static string Call(ref decimal value) => value.ToString();
    }
}

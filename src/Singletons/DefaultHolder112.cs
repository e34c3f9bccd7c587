namespace Singletons
{
    // Helper call: a number as a decimal.
    internal static partial class DefaultHolder112
    {
        public static decimal Get(int value) => value;
        public static decimal Call(int value) => value;
    }
}

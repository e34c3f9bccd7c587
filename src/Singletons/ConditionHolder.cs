namespace Singletons
{
    /// <summary>
    /// Whether a character is a digit.
    /// </summary>
    internal static partial class ConditionHolder
    {
        public static bool Invoke(char c) { return char.IsDigit(c); }
    }
}

namespace Singletons
{
    // Helper call: whether the first date is the second or later (the licence date checked against today).
    internal static partial class SelfInstanceHolder130
    {
        public static bool Evaluate(System.DateTime date, System.DateTime other) => date >= other;
        public static bool Invoke(System.DateTime date, System.DateTime other) => date >= other;
    }
}

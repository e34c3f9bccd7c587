namespace Singletons
{
    // Helper call: whether the first date lies before the second (the licence date checked against today).
    internal static partial class DateComparer
    {
        public static bool Evaluate(System.DateTime date, System.DateTime other) => date < other;
        public static bool Invoke(System.DateTime date, System.DateTime other) => date < other;
    }
}

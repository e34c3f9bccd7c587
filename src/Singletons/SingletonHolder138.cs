namespace Singletons
{
    // Helper call: a number as text (report numbers, field indexes).
    internal static partial class SingletonHolder138
    {
        public static string Call(ref int value) => value.ToString();
        public static string Invoke(ref int value) => value.ToString();
        public static string Run(ref int value) => value.ToString();
    }
}

namespace Singletons
{
    // Helper call: a value as a whole number.
    internal static partial class Holder047
    {
        public static int Call(object value) => System.Convert.ToInt32(value);
        public static int Invoke(object value) => System.Convert.ToInt32(value);
    }
}

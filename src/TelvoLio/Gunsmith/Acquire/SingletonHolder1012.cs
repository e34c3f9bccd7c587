namespace TelvoLio.Gunsmith.Acquire
{
    // Helper call: a value as text.
    internal static partial class SingletonHolder1012
    {
        public static string Invoke(object value) => System.Convert.ToString(value);
    }
}

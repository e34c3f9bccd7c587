namespace TelvoLio.Gunsmith.Acquire
{
    // Helper call: a number as text.
    internal static partial class InstanceHolder018
    {
        public static string Call(ref int value) => value.ToString();
    }
}

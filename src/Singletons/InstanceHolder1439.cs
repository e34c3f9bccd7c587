namespace Singletons
{
    /// <summary>
    /// A number as a whole number.
    /// </summary>
    internal static partial class InstanceHolder1439
    {
        public static int Invoke(decimal value) { return System.Convert.ToInt32(value); }
    }
}

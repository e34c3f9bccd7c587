namespace Singletons
{
    /// <summary>
    /// The colour of a date that is not past.
    /// </summary>
    internal static partial class SingletonHolder1423
    {
        public static System.Drawing.Color Invoke() { return System.Drawing.Color.Yellow; }
    }
}

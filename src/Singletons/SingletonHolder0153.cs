namespace Singletons
{
    /// <summary>
    /// A thread's culture.
    /// </summary>
    internal static partial class SingletonHolder0153
    {
        public static System.Globalization.CultureInfo Invoke(System.Threading.Thread thread) { return thread.CurrentCulture; }
    }
}

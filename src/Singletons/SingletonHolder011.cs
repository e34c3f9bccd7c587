namespace Singletons
{
    /// <summary>
    /// This machine's name.
    /// </summary>
    internal static partial class SingletonHolder011
    {
        public static string Invoke() { return System.Environment.MachineName; }
        public static string Run() { return System.Environment.MachineName; }
    }
}

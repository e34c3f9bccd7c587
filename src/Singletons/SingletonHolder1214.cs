namespace Singletons
{
    /// <summary>
    /// The running thread.
    /// </summary>
    internal static partial class SingletonHolder1214
    {
        public static System.Threading.Thread InvokeStatic() { return System.Threading.Thread.CurrentThread; }
    }
}

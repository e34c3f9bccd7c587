using TelvoLio;

namespace Singletons
{
    /// <summary>
    /// Whether the date entered stays for the next record (Global._StickyDate): the stickyDate argument of AssemblyAcquire.BaseForm and AssemblyDisposition.
    /// </summary>
    internal static partial class SingletonHolder0292
    {
        public static bool Get()
        {
            return Global._StickyDate;
        }

        public static bool Invoke()
        {
            return Global._StickyDate;
        }
    }
}

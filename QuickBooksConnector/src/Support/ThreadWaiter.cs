using System.Threading;

namespace QuickBooksConnector
{
    /// <summary>Wait and pulse on a lock object held by the caller (Monitor).</summary>
    internal static class ThreadWaiter
    {
        /// <summary>Wakes every thread waiting on the lock.</summary>
        public static void c(object syncRoot)
        {
            Monitor.PulseAll(syncRoot);
        }

        /// <summary>Waits on the lock for at most the given milliseconds.</summary>
        public static void Q(object syncRoot, int milliseconds)
        {
            Monitor.Wait(syncRoot, milliseconds);
        }

        /// <summary>Waits on the lock until pulsed.</summary>
        public static void Wait(object syncRoot)
        {
            Monitor.Wait(syncRoot);
        }
    }
}

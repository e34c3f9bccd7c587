using System;

namespace Singletons
{
    /// <summary>
    /// Waits the given milliseconds.
    /// </summary>
    internal static partial class SelfHolder147
    {
        public static void Invoke(int milliseconds) { System.Threading.Thread.Sleep(milliseconds); }
    }
}

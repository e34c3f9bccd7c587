using System.Diagnostics;

namespace Singletons
{
    /// <summary>
    /// Sets the arguments of a program start.
    /// </summary>
    internal static class SingletonHolder1044
    {
        public static void Invoke(ProcessStartInfo info, string arguments)
        {
            info.Arguments = arguments;
        }
    }
}

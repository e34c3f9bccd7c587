using TelvoLio;

namespace Singletons
{
    /// <summary>
    /// Whether the program is connected (Global._Connected): the connected argument of AssemblyAcquire.BaseForm and AssemblyDisposition.
    /// </summary>
    internal static partial class InstanceHolder0914
    {
        public static bool Get()
        {
            return Global._Connected;
        }

        public static bool Call()
        {
            return Global._Connected;
        }
        public static bool Invoke() { return TelvoLio.Global._Connected; }
    }
}

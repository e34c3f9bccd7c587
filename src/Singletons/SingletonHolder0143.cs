namespace Singletons
{
    /// <summary>
    /// The session's complex manufacturing flag.
    /// </summary>
    internal static partial class SingletonHolder0143
    {
        public static void Call(bool value) { TelvoLio.Global._ManufacturingType = value; }
    }
}

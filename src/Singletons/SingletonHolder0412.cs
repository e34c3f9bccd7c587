namespace Singletons
{
    /// <summary>
    /// The session's full-FFL flag, from the store's licence number.
    /// </summary>
    internal static partial class SingletonHolder0412
    {
        public static void Call(bool value) { TelvoLio.Global._FullFFL = value; }
    }
}

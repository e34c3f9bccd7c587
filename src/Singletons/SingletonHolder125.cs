namespace Singletons
{
    /// <summary>
    /// The session's full-FFL flag.
    /// </summary>
    internal static partial class SingletonHolder125
    {
        public static bool Call() { return TelvoLio.Global._FullFFL; }
    }
}

namespace Singletons
{
    /// <summary>
    /// The session's NFA flag.
    /// </summary>
    internal static partial class StaticHolder068
    {
        public static void Call(bool value) { TelvoLio.Global._NFA = value; }
    }
}

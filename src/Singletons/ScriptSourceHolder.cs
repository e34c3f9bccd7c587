namespace Singletons
{
    /// <summary>
    /// The main catalog's schema script shipped in the program's Database folder.
    /// </summary>
    internal static partial class ScriptSourceHolder
    {
        public static string Invoke() { return TelvoLio.Option.GlobalVar.ReadScript("TelvoLio.sql"); }
    }
}

namespace Singletons
{
    /// <summary>
    /// The label printer control under a key.
    /// </summary>
    internal static partial class SingletonHolder1265
    {
        public static TelvoLio.DYMO.ModuleControl Invoke(System.Collections.Generic.Dictionary<string, TelvoLio.DYMO.ModuleControl> controls, string key) { return controls[key]; }
    }
}

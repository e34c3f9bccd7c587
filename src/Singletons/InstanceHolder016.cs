namespace Singletons
{
    /// <summary>
    /// Adds a label printer control under its key.
    /// </summary>
    internal static partial class InstanceHolder016
    {
        public static void Invoke(System.Collections.Generic.Dictionary<string, TelvoLio.DYMO.ModuleControl> controls, string key, TelvoLio.DYMO.ModuleControl control) { controls.Add(key, control); }
    }
}

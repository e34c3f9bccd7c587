namespace Singletons
{
    /// <summary>
    /// A label printer control for this machine.
    /// </summary>
    internal static partial class InstanceHolder245
    {
        public static TelvoLio.DYMO.ModuleControl Call(string machineId) { return new TelvoLio.DYMO.ModuleControl(machineId); }
    }
}

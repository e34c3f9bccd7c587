using TelvoLio;

namespace Singletons
{
    /// <summary>
    /// A per-machine setting read through DBConnect.GetMachineSetting (machine id, setting name,
    /// initial value, whether to create it).
    /// </summary>
    internal static class StaticHolder137
    {
        public static string Invoke(DBConnect connection, string machineId, string setting, string initialValue, bool create)
        {
            return connection.GetMachineSetting(machineId, setting, initialValue, create);
        }
    }
}

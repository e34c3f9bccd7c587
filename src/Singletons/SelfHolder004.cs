
namespace Singletons
{
    /// <summary>
    /// Reads a setting of a machine (machine id, name, default value, created with the default when missing).
    /// </summary>
    internal static class SelfHolder004
    {
        public static string Invoke(TelvoLio.DataAccess dataAccess, string company, string name, string defaultValue, bool create)
        {
            return dataAccess.GetMachineSetting(company, name, defaultValue, create);
        }

        public static string Apply(TelvoLio.DataAccess dataAccess, string company, string name, string defaultValue, bool create)
        {
            return dataAccess.GetMachineSetting(company, name, defaultValue, create);
        }
    }
}

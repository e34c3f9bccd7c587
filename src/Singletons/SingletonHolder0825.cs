
namespace Singletons
{
    /// <summary>
    /// Saves a setting of a machine (machine id, name, value).
    /// </summary>
    internal static class SingletonHolder0825
    {
        public static void Invoke(TelvoLio.DataAccess dataAccess, string company, string name, string value)
        {
            dataAccess.UpdateMachineSetting(company, name, value);
        }

        public static void Apply(TelvoLio.DataAccess dataAccess, string company, string name, string value)
        {
            dataAccess.UpdateMachineSetting(company, name, value);
        }
    }
}

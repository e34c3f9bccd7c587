
namespace Singletons
{
    /// <summary>
    /// Saves a company setting.
    /// </summary>
    internal static class SingletonHolder0825
    {
        public static void Invoke(TelvoLio.DataAccess dataAccess, string company, string name, string value)
        {
            dataAccess.SaveSetting(company, name, value);
        }

        public static void Apply(TelvoLio.DataAccess dataAccess, string company, string name, string value)
        {
            dataAccess.SaveSetting(company, name, value);
        }
    }
}

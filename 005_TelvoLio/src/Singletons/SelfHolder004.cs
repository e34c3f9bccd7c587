
namespace Singletons
{
    /// <summary>
    /// Reads a company setting.
    /// </summary>
    internal static class SelfHolder004
    {
        public static string Invoke(TelvoLio.DataAccess dataAccess, string company, string name, string defaultValue, bool create)
        {
            return dataAccess.GetSetting(company, name, defaultValue, create);
        }

        public static string Apply(TelvoLio.DataAccess dataAccess, string company, string name, string defaultValue, bool create)
        {
            return dataAccess.GetSetting(company, name, defaultValue, create);
        }
    }
}

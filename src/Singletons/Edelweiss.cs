
namespace Singletons
{
    /// <summary>
    /// Stores a named value.
    /// </summary>
    internal static class Edelweiss
    {
        public static void Call(TelvoLio.DataAccess dataAccess, string name, string value)
        {
            dataAccess.UpdateSetting(name, value);
        }

        public static void Invoke(TelvoLio.DataAccess dataAccess, string name, string value)
        {
            dataAccess.UpdateSetting(name, value);
        }
    }
}

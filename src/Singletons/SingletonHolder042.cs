namespace Singletons
{
    /// <summary>
    /// Removes a setting.
    /// </summary>
    internal static partial class SingletonHolder042
    {
        public static void Invoke(TelvoLio.DBConnect db, string name) { db.Delete_Setting(name); }
    }
}

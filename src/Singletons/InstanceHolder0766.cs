namespace Singletons
{
    /// <summary>
    /// Records the import batch whose firearms were handed to the report writer as the last one imported (setting LastImportIndex).
    /// </summary>
    internal static partial class InstanceHolder0766
    {
        public static void Invoke(TelvoLio.DBConnect db, int index) { db.SaveSetting("LastImportIndex", index.ToString()); }
    }
}

namespace DataAccess.Properties
{
    /// <summary>
    /// Settings of the manufacturing data access: its connection string is the program's server
    /// string (TelvoLio settings, SecretProvider) with the manufacturing catalog.
    /// </summary>
    internal sealed class Settings
    {
        public static Settings Default { get; } = new Settings();

        public string ConnectionString => TelvoLio.SecretProvider.GetLocalSqlServerString() + ";Initial Catalog=" + Queries.DatabaseName;
    }
}

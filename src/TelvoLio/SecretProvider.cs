namespace TelvoLio
{
    /// <summary>
    /// The connection string of the local SQL Server, from the program's settings.
    /// </summary>
    public static class SecretProvider
    {
        public static string GetLocalSqlServerString()
        {
            return global::TelvoLio.Properties.Settings.Default.telvolioConnectionString;
        }
    }
}

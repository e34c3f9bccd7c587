namespace TelvoLio.Core.UI
{
    public static class SettingsServices
    {
        /// <summary>The connection string of the company's database (the program's settings).</summary>
        public static string GetCompanyDBConnectionString()
        {
            return SecretProvider.GetLocalSqlServerString();
        }
    }
}

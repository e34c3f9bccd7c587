namespace TelvoLio.Manufacturing.Properties
{
    /// <summary>
    /// Settings of the manufacturing screens. TELVOLIOMySQLDBCon is the catalog the licence validator's
    /// DBConnect opens: the program's main catalog, DBConnect's own default. InventoryToReport is the
    /// store information the inventory report window is opened with (kept for this session only).
    /// </summary>
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default => defaultInstance;

        [global::System.Configuration.ApplicationScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("telvolio")]
        public string TELVOLIOMySQLDBCon => (string)this["TELVOLIOMySQLDBCon"];

        public global::System.Data.DataTable InventoryToReport { get; set; }

        /// <summary>The manufacturing catalog on the program's server (the assembly windows' firearm lists).</summary>
        public string ManufacturingConnectionString => TelvoLio.SecretProvider.GetLocalSqlServerString() + ";Initial Catalog=ManufacturingDb";

        /// <summary>The inventory, the program's main catalog, on the program's server.</summary>
        public string InventoryConnectionString => TelvoLio.SecretProvider.GetLocalSqlServerString() + ";Initial Catalog=" + TELVOLIOMySQLDBCon;
    }
}

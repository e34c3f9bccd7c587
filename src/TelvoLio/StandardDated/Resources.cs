namespace TelvoLio.StandardDated
{
    /// <summary>
    /// The dated Ellavan report's own resources (its catalog and the query of each listing), looked up by name in
    /// "TelvoLio.StandardDated.Resources". The resource file itself is not shipped with the project, so a lookup
    /// throws MissingManifestResourceException.
    /// </summary>
    internal static class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("TelvoLio.StandardDated.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static string StandardDatedCS => ResourceManager.GetString("StandardDatedCS");
        internal static string AllFullFFLSql => ResourceManager.GetString("AllFullFFLSql");
        internal static string AllNotFullFFL => ResourceManager.GetString("AllNotFullFFL");
        internal static string BoughtFullFFLSql => ResourceManager.GetString("BoughtFullFFLSql");
        internal static string BoughtNotFullFFL => ResourceManager.GetString("BoughtNotFullFFL");
        internal static string ZeroFullFFLSql => ResourceManager.GetString("ZeroFullFFLSql");
        internal static string ZeroNotFullFFL => ResourceManager.GetString("ZeroNotFullFFL");
    }
}

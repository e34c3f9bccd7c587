namespace TelvoLio.Dashboad.Properties
{
    /// <summary>
    /// The dashboard's named images (TelvoLio.Dashboad.Properties.Resources). Each member is looked up by
    /// its name in the "TelvoLio.Dashboad.Properties.Resources" resources; the resource file itself is not
    /// shipped with the project, so a lookup finds no entry and gives null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal Resources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("TelvoLio.Dashboad.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        private static object Get(string name)
        {
            try { return ResourceManager.GetObject(name, Culture); }
            catch (global::System.Resources.MissingManifestResourceException) { return null; }
        }

        internal static global::System.Drawing.Bitmap marker => (global::System.Drawing.Bitmap)Get("marker");
        internal static global::System.Drawing.Bitmap recon_btn => (global::System.Drawing.Bitmap)Get("recon_btn");
        internal static global::System.Drawing.Bitmap recon_btn_hover => (global::System.Drawing.Bitmap)Get("recon_btn_hover");
    }
}

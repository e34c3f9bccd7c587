namespace TelvoLio.Manufacturing.Properties
{
    /// <summary>
    /// The manufacturing screens' named images (TelvoLio.Manufacturing.Properties.Resources). Each member is
    /// looked up by its name in the "TelvoLio.Manufacturing.Properties.Resources" resources; the resource file
    /// itself is not shipped with the project, so a lookup finds no entry and gives null (no image shown).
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
                    resourceMan = new global::System.Resources.ResourceManager("TelvoLio.Manufacturing.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        private static object Get(string name)
        {
            try { return ResourceManager.GetObject(name, Culture); }
            catch (global::System.Resources.MissingManifestResourceException) { return null; }
        }

        internal static string MLConvertProNumSelectedRows1Line3Line3Line3Line3 => (string)Get("MLConvertProNumSelectedRows1Line3Line3Line3Line3");
        internal static string MLConvertProNumSelectedRows1Line4Line4Line4Line4 => (string)Get("MLConvertProNumSelectedRows1Line4Line4Line4Line4");
        internal static string MLConvertToSO => (string)Get("MLConvertToSO");
        internal static global::System.Drawing.Bitmap check => (global::System.Drawing.Bitmap)Get("check");
        internal static global::System.Drawing.Bitmap Collapse => (global::System.Drawing.Bitmap)Get("Collapse");
        internal static global::System.Drawing.Bitmap Expand => (global::System.Drawing.Bitmap)Get("Expand");
        internal static global::System.Drawing.Bitmap expired => (global::System.Drawing.Bitmap)Get("expired");
        internal static global::System.Drawing.Bitmap refresh => (global::System.Drawing.Bitmap)Get("refresh");
        internal static global::System.Drawing.Bitmap warning => (global::System.Drawing.Bitmap)Get("warning");
    }
}

namespace TelvoLio.QBOptions
{
    /// <summary>
    /// Background images of the QuickBooks test dialog (TelvoLio.QBOptions.BackgroundImages). Each member is
    /// looked up by its name in the "TelvoLio.QBOptions.BackgroundImages" resources; the resource file itself
    /// is not shipped with the project, so a lookup finds no entry and gives null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    internal class BackgroundImages
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal BackgroundImages()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("TelvoLio.QBOptions.BackgroundImages", typeof(BackgroundImages).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        private static object Get(string name)
        {
            try { return ResourceManager.GetObject(name, Culture); }
            catch (global::System.Resources.MissingManifestResourceException) { return null; }
        }

        internal static global::System.Drawing.Bitmap aboutbg => (global::System.Drawing.Bitmap)Get("aboutbg");
        internal static global::System.Drawing.Bitmap labelbg => (global::System.Drawing.Bitmap)Get("labelbg");
    }
}

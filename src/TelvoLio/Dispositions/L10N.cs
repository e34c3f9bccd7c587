namespace TelvoLio.Dispositions
{
    /// <summary>
    /// The electronic 4473 window's localized texts (L10N.DispoForm). Each is looked up by its name in the
    /// "TelvoLio.Dispositions.L10N" resources, as the window's other named texts are (Resources); the resource file
    /// itself is not shipped with the project, so a lookup finds no entry and gives null.
    /// </summary>
    internal static class L10N
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("TelvoLio.Dispositions.L10N", typeof(L10N).Assembly);
                return resourceMan;
            }
        }

        private static string Get(string name)
        {
            try { return ResourceManager.GetString(name); }
            catch (global::System.Resources.MissingManifestResourceException) { return null; }
        }

        /// <summary>The disposition form's texts.</summary>
        internal static class DispoForm
        {
            internal static string CannotCreate => Get("DispoForm_CannotCreate");
            internal static string ConfirmIncomplete => Get("DispoForm_ConfirmIncomplete");
            internal static string DeleteArchivedSuccess => Get("DispoForm_DeleteArchivedSuccess");
            internal static string DeleteError => Get("DispoForm_DeleteError");
            internal static string DeleteFailedEnd => Get("DispoForm_DeleteFailedEnd");
            internal static string DeleteFailedStart => Get("DispoForm_DeleteFailedStart");
            internal static string DeleteSuccess => Get("DispoForm_DeleteSuccess");
            internal static string DeletedEnd => Get("DispoForm_DeletedEnd");
            internal static string DeletedStart => Get("DispoForm_DeletedStart");
            internal static string DeletedWatermark => Get("DispoForm_DeletedWatermark");
            internal static string DeletingBackground => Get("DispoForm_DeletingBackground");
            internal static string FixBackgroundNote => Get("DispoForm_FixBackgroundNote");
            internal static string FormSavedEnd => Get("DispoForm_FormSavedEnd");
            internal static string FormSavedStart => Get("DispoForm_FormSavedStart");
            internal static string StatusUnsent => Get("DispoForm_StatusUnsent");
        }
    }
}

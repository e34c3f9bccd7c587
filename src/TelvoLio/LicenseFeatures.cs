using TelvoLio.License;

namespace TelvoLio
{
    /// <summary>
    /// The features a licence grants. A feature is granted only by an available licence that has not expired; which
    /// features a licence lists is not known from the callers, so every feature follows the licence itself. No licence
    /// is shipped: nothing is granted.
    /// </summary>
    public class LicenseFeatures
    {
        private readonly Subscription license;

        public LicenseFeatures(Subscription license)
        {
            this.license = license;
        }

        public bool ComplyWith(LicenseFeatureEnum feature)
        {
            return license != null && license._LicenseAvailable && !license._IsExpired;
        }

        /// <summary>Whether the licence grants the FFL lookup (EZ Check), as it grants every feature.</summary>
        public bool ValidateEZCheck()
        {
            return license != null && license._LicenseAvailable && !license._IsExpired;
        }

        public bool ComplyWith(LicenseFeatureEnum feature, string edition)
        {
            return ComplyWith(feature);
        }
    }
}

namespace TelvoLio
{
    /// <summary>
    /// Licensed feature levels. No licence is shipped with this build and none is made, so the premium
    /// features are not held.
    /// </summary>
    public static class LicenseInfo
    {
        public static bool PremiumFeatures
        {
            get { return false; }
        }
    }
}

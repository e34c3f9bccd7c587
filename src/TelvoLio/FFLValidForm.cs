namespace TelvoLio
{
    /// <summary>
    /// How a licence number is checked by EZCheck: the enhanced (full) check is a licensed feature; no
    /// licence is shipped with this build and none is made, so the plain check is used.
    /// </summary>
    public static class FFLValidForm
    {
        public static bool EnhancedFFLChecks
        {
            get { return LicenseInfo.PremiumFeatures; }
        }
    }
}

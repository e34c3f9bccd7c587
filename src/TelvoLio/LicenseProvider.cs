namespace TelvoLio
{
    /// <summary>The program's licence, asked for licensed features (LicenseProvider.Instance.Get().ComplyWith(feature)).</summary>
    public class LicenseProvider
    {
        private static readonly LicenseProvider instance = new LicenseProvider();

        public static LicenseProvider Instance
        {
            get { return instance; }
        }

        /// <summary>The features of the session's licence (Global._license).</summary>
        public LicenseFeatures Get()
        {
            return new LicenseFeatures(Global._license ?? Global.CreateLicense());
        }
    }
}

using System;

namespace QuickBooksConnector
{
    /// <summary>
    /// The provider's licence check. The licence data and its validation are not shipped with the
    /// project, and no key is made here: every lookup finds no licence and every check refuses
    /// (QbException 600). QuickBooksConnection skips the check when running under Mono, as its
    /// constructor says.
    /// </summary>
    internal static class LicenseKeyLoader
    {
        private const string Refusal = "No valid license for this provider was found; the license data is not shipped.";

        /// <summary>Looks up the installed key for the About page: none is found (count 0, key null).</summary>
        public static string A(int productId, object context, ref int count, ref string key, bool design)
        {
            count = 0;
            key = null;
            return null;
        }

        /// <summary>The runtime key for a product: refused.</summary>
        public static string GetLicenseKey(int productId, Type type, ref int daysLeft)
        {
            daysLeft = 0;
            throw new QbException(600, Refusal);
        }

        public static string h(int productId, Type type, ref int daysLeft)
        {
            return GetLicenseKey(productId, type, ref daysLeft);
        }

        /// <summary>Reads the licence key for LicenseManager validation: refused.</summary>
        public static string ReadLicenseKey(int productId, Type type, ref int daysLeft)
        {
            return GetLicenseKey(productId, type, ref daysLeft);
        }

        /// <summary>Checks a runtime key (or the trial) before a connection is used: refused.</summary>
        public static void TrialConnection(int productId, Type type, string key, ref int daysLeft)
        {
            daysLeft = 0;
            throw new QbException(600, Refusal);
        }

        public static void u(int productId, Type type, string key, ref int daysLeft)
        {
            TrialConnection(productId, type, key, ref daysLeft);
        }
    }
}

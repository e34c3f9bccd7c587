// Stand-in for LogicNP.CryptoLicensing.Generator.CryptoLicenseActivator (licence SDK, not served): a component that
// would ask the licence server to activate a code. No server is asked and nothing is activated.
using System.ComponentModel;

namespace LogicNP.CryptoLicensing.Generator
{
    public class CryptoLicenseActivator : Component
    {
        public string LicenseServiceURL { get; set; }

        /// <summary>Always refuses: no activation is made.</summary>
        public bool Activate(CryptoLicense license)
        {
            return false;
        }
    }
}

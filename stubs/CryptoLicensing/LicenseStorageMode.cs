// Stand-in for LogicNP.CryptoLicensing.LicenseStorageMode (licence SDK): where a licence code is kept.
namespace LogicNP.CryptoLicensing
{
    public enum LicenseStorageMode
    {
        None,
        ToRegistry,
        File
    }
}

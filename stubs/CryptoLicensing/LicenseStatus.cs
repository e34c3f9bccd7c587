// Stand-in for LogicNP.CryptoLicensing.LicenseStatus (licence SDK): the outcome of a licence check.
namespace LogicNP.CryptoLicensing
{
    public enum LicenseStatus
    {
        Valid,
        NotValidated,
        SignatureInvalid,
        Expired,
        EvaluationExpired
    }
}

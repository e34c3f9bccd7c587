// Stand-in for LogicNP.CryptoLicensing.CryptoLicense (licence SDK, not served). The licence check stays in force:
// without the vendor's signature check no licence code can be verified, so every licence is refused
// (status SignatureInvalid once a code is given, NotValidated before), nothing is unlocked and no key is made.
using System;

namespace LogicNP.CryptoLicensing
{
    public class CryptoLicense : IDisposable
    {
        private string licenseCode;

        public CryptoLicense()
        {
            Status = LicenseStatus.NotValidated;
        }

        public string ValidationKey { get; set; }

        public LicenseStorageMode StorageMode { get; set; }

        /// <summary>Where the licence code is stored (file path or registry key).</summary>
        public string Key { get; set; }

        public string ProgramDataDirectory
        {
            get { return System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData); }
        }

        public string LicenseCode
        {
            get { return licenseCode; }
            set
            {
                licenseCode = value;
                Status = string.IsNullOrEmpty(value) ? LicenseStatus.NotValidated : LicenseStatus.SignatureInvalid;
            }
        }

        public LicenseStatus Status { get; private set; }

        // Details a valid licence would carry; a refused licence carries none.
        public string UserData
        {
            get { return string.Empty; }
        }

        public string Username
        {
            get { return string.Empty; }
        }

        public string CompanyName
        {
            get { return string.Empty; }
        }

        public int SerialNumber
        {
            get { return 0; }
        }

        public string NumberedSerial
        {
            get { return string.Empty; }
        }

        public string ActivationCode
        {
            get { return string.Empty; }
        }

        public string InstallationInfo
        {
            get { return string.Empty; }
        }

        public string PeriodInfo
        {
            get { return string.Empty; }
        }

        public string ActivationDateInfo
        {
            get { return string.Empty; }
        }

        public string ExpirationDateInfo
        {
            get { return string.Empty; }
        }

        public bool Trial
        {
            get { return false; }
        }

        public int TrialDaysRemaining
        {
            get { return 0; }
        }

        /// <summary>Reads a stored licence code; the code read is still refused.</summary>
        public bool Load()
        {
            if (StorageMode == LicenseStorageMode.File && !string.IsNullOrEmpty(Key) && System.IO.File.Exists(Key))
                LicenseCode = System.IO.File.ReadAllText(Key).Trim();
            return false;
        }

        public string GetAttribute(string name, string group)
        {
            return string.Empty;
        }

        public bool IsLicenseValid()
        {
            return Status == LicenseStatus.Valid;
        }

        public bool IsEvaluationLicense()
        {
            return false;
        }

        public bool IsLicenseInTimeTrial()
        {
            return false;
        }

        public string ExpirationDate()
        {
            return string.Empty;
        }

        public string CustomerNumber()
        {
            return string.Empty;
        }

        public string GetAllStatusExceptionsAsString()
        {
            return Status == LicenseStatus.NotValidated
                ? "No licence code has been given."
                : "The licence code could not be verified.";
        }

        public void Dispose()
        {
        }
    }
}

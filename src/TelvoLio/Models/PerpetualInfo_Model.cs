/*
 * Carries license, registration, store and add-on module details as settable properties, with no
 * validation or logic of its own. System is imported only for the DateTime of LastSeen.
 */
using System;

namespace TelvoLio.Models
{
    public class PerpetualInfo_Model
    {
        public string MachineCode { get; set; }
        public string LicenseID { get; set; }
        /// <summary>
        /// Integer properties such as this and SupportDays read 0 until set.
        /// </summary>
        public int LicenseCount { get; set; }
        public string LicenseCode { get; set; }
        public string RegisteredOwner { get; set; }
        public string RegisteredCompany { get; set; }
        public string RegisteredEmail { get; set; }
        public string Version { get; set; }
        public string IpAddress { get; set; }
        /// <summary>
        /// DateTime is a value type, so an unassigned LastSeen reads DateTime.MinValue rather than
        /// null.
        /// </summary>
        public DateTime LastSeen { get; set; }
        public int SupportDays { get; set; }
        public string StoreName { get; set; }
        public string StreetAddress { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }
        public string FFLNumber { get; set; }
        public string PhoneNumber { get; set; }

        public string ManFFLNumber { get; set; }
        public string OSBit { get; set; }
        
        /// <summary>
        /// Module properties are ints while their matching license codes below are strings, and
        /// nothing here links a module to its license.
        /// </summary>
        public int NFAModule { get; set; }
        public int ManufacturingModule { get; set; }
        public int QuickBooksModule { get; set; }
        public string NFALicense { get; set; }
        public string ManufacturingLicense { get; set; }
        public string QuickBooksLicense { get; set; }
    }
}
